/*
 * Typed view over the main Shop screen: one controller plus thirty children. These cover shop tab
 * buttons, four item lists, shop name texts, update-time texts, a currency icon and amount,
 * red-point images, and close and auction buttons. Fields are bound once in ConstructFromXML by
 * controller index and child index, so they mirror the package layout as it was when these indices
 * were written. If the layout changes and the indices are not updated, fields end up on the wrong
 * objects.
 */
using FairyGUI;
using FairyGUI.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;

namespace game.ui.Shop
{
	public class UI_ShopView : GComponent
	{
		/// <summary>
		/// This is the component's first controller, not a child; its selected page can drive gears
		/// set up in the editor independently of these field bindings.
		/// </summary>
		public Controller m_selectIndex;
		public GTextField m_shopName;
		public GTextField m_updateTime0;
		public GButton m_limitShopBtn;
		public GButton m_payShopBtn;
		public GButton m_goldShopBtn;
		/// <summary>
		/// The four GList fields are separate lists, each bound to its own child, so filling one
		/// list leaves the others untouched.
		/// </summary>
		public GList m_ordinaryShopList;
		public GList m_quotaShopList;
		public GList m_debrisShopList;
		public GTextField m_goldShopName;
		public GTextField m_couponShopName;
		public GButton m_updataBtn;
		public GTextField m_updateTime2;
		public GTextField m_updateTime1;
		public GImage m_redPoint1;
		public GImage m_redPoint5;
		public GImage m_redPoint4;
		public GLoader m_updataIcon;
		public GTextField m_updataCurrencyNum;
		public GTextField m_updataTime;
		public GTextField m_buyEXpendText;
		public GButton m_jjcShopBtn;
		public GTextField m_jjcShopName;
		public GList m_jjcShopList;
		public GTextField m_updateTime3;
		public GTextField m_expendNum2;
		public GImage m_jjcRedPoint;
		public GButton m_closeBtn;
		public GLoader m_expendIconImg1;
		public GButton m_auctionBtn;
		public GImage m_redPoint6;
		public const string URL = "ui://543utpvka92zg";

		public static UI_ShopView CreateInstance()
		{
			return FairyILRObject.Cast<UI_ShopView>(UIPackage.CreateObject("Shop", "ShopView"));
		}
		
		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			
			// Controllers are indexed apart from children, so controller 0 here has no relation to
			// child 0.
			m_selectIndex = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			// Children 0 to 2 and 4 to 9 are not exposed, and from 10 to 39 every index except 18
			// is bound. Inserting a child in the layout before index 39 therefore moves every
			// later field onto the wrong object.
			m_shopName = FairyILRObject.Cast<GTextField>(GetChildAt(3));
			m_updateTime0 = FairyILRObject.Cast<GTextField>(GetChildAt(10));
			m_limitShopBtn = FairyILRObject.Cast<GButton>(GetChildAt(11));
			m_payShopBtn = FairyILRObject.Cast<GButton>(GetChildAt(12));
			m_goldShopBtn = FairyILRObject.Cast<GButton>(GetChildAt(13));
			m_ordinaryShopList = FairyILRObject.Cast<GList>(GetChildAt(14));
			m_quotaShopList = FairyILRObject.Cast<GList>(GetChildAt(15));
			m_debrisShopList = FairyILRObject.Cast<GList>(GetChildAt(16));
			m_goldShopName = FairyILRObject.Cast<GTextField>(GetChildAt(17));
			m_couponShopName = FairyILRObject.Cast<GTextField>(GetChildAt(19));
			m_updataBtn = FairyILRObject.Cast<GButton>(GetChildAt(20));
			m_updateTime2 = FairyILRObject.Cast<GTextField>(GetChildAt(21));
			m_updateTime1 = FairyILRObject.Cast<GTextField>(GetChildAt(22));
			m_redPoint1 = FairyILRObject.Cast<GImage>(GetChildAt(23));
			m_redPoint5 = FairyILRObject.Cast<GImage>(GetChildAt(24));
			m_redPoint4 = FairyILRObject.Cast<GImage>(GetChildAt(25));
			m_updataIcon = FairyILRObject.Cast<GLoader>(GetChildAt(26));
			m_updataCurrencyNum = FairyILRObject.Cast<GTextField>(GetChildAt(27));
			m_updataTime = FairyILRObject.Cast<GTextField>(GetChildAt(28));
			m_buyEXpendText = FairyILRObject.Cast<GTextField>(GetChildAt(29));
			m_jjcShopBtn = FairyILRObject.Cast<GButton>(GetChildAt(30));
			m_jjcShopName = FairyILRObject.Cast<GTextField>(GetChildAt(31));
			m_jjcShopList = FairyILRObject.Cast<GList>(GetChildAt(32));
			m_updateTime3 = FairyILRObject.Cast<GTextField>(GetChildAt(33));
			m_expendNum2 = FairyILRObject.Cast<GTextField>(GetChildAt(34));
			m_jjcRedPoint = FairyILRObject.Cast<GImage>(GetChildAt(35));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(36));
			m_expendIconImg1 = FairyILRObject.Cast<GLoader>(GetChildAt(37));
			m_auctionBtn = FairyILRObject.Cast<GButton>(GetChildAt(38));
			m_redPoint6 = FairyILRObject.Cast<GImage>(GetChildAt(39));
		}
	}
}
