/*
 * Typed binding for the SmithyView component of the FairyGUI package "Smithy". Each public field
 * holds one named child or controller, looked up once in OnConstruct. CreateInstance builds the
 * component, and its cast holds only when the package item is bound to this class, as
 * SmithyBinder.BindAll in SmithyView.Init does. SmithyView reads many of these fields directly,
 * but reaches the numbered rows (attribute_left0..5, lockBtn_right0..5 and others) by building
 * names for GetChild. Child names in the package therefore have to keep matching both these
 * lookups and those string patterns.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Smithy
{
	public partial class UI_SmithyView : FairyGUI.GComponent
	{

		/// <summary>
		/// Its selectedIndex picks the tab: SmithyView treats 0 as identify and 1 as wash.
		/// </summary>
		public FairyGUI.Controller m_selectIndex;
		/// <summary>
		/// SmithyView sets this to 0 or 1 together with the tab.
		/// </summary>
		public FairyGUI.Controller m_tipsSelect;
		public FairyGUI.GButton m_returnBtn;
		public FairyGUI.GGroup m_haveIdentifyGroup;
		public FairyGUI.GGraph m_suiPian;
		public FairyGUI.GTextField m_IdentifyNameText;
		/// <summary>
		/// SmithyView only toggles its visibility, showing it for identified items.
		/// </summary>
		public FairyGUI.GTextField m_authenticateWin_img;
		public FairyGUI.GTextField m_IdentifyTypeAndLvText;
		public FairyGUI.GTextField m_IdentifyQualityText;
		public FairyGUI.GTextField m_IdentifyFightNumText;
		public FairyGUI.GTextField m_IdentifyBaseAttributeText;
		/// <summary>
		/// The three base-stat rows, which SmithyView fills through
		/// GetChild("IdentifyBaseAttributeTxt" + i) with i from 0 to 2.
		/// </summary>
		public FairyGUI.GTextField m_IdentifyBaseAttributeTxt1;
		public FairyGUI.GTextField m_IdentifyBaseAttributeTxt0;
		public FairyGUI.GTextField m_IdentifyBaseAttributeTxt2;
		public FairyGUI.GTextField m_IdentifyAdditiveAttributeText;
		/// <summary>
		/// Extra-stat rows 0..5 and their cap descriptions, reached by name with the row index
		/// appended.
		/// </summary>
		public FairyGUI.GTextField m_IdentifyAdditiveAttribute0;
		public FairyGUI.GTextField m_additionAttrDscTxt0;
		public FairyGUI.GTextField m_IdentifyAdditiveAttribute1;
		public FairyGUI.GTextField m_additionAttrDscTxt1;
		public FairyGUI.GTextField m_IdentifyAdditiveAttribute2;
		public FairyGUI.GTextField m_additionAttrDscTxt2;
		public FairyGUI.GTextField m_IdentifyAdditiveAttribute3;
		public FairyGUI.GTextField m_additionAttrDscTxt3;
		public FairyGUI.GTextField m_IdentifyAdditiveAttribute4;
		public FairyGUI.GTextField m_additionAttrDscTxt4;
		public FairyGUI.GTextField m_IdentifyAdditiveAttribute5;
		public FairyGUI.GTextField m_additionAttrDscTxt5;
		/// <summary>
		/// Holds the template variables currentValue and maxVlaue, set with SetVar and applied by
		/// FlushVars.
		/// </summary>
		public FairyGUI.GTextField m_freeidentifyCount;
		public FairyGUI.GTextField m_IdentifyAmountText;
		public FairyGUI.GLoader m_IdentifyItemIcon;
		/// <summary>
		/// Both identify buttons carry a SmithyView.Arg in data and share the IndetifyEquip
		/// handler.
		/// </summary>
		public FairyGUI.GButton m_IdentifyBtn;
		public FairyGUI.GButton m_IdentifyFreeBtn;
		public FairyGUI.GButton m_freeIdentifyVideo;
		/// <summary>
		/// Passed where a GButton is expected, so UI_EquipItem derives from GButton.
		/// </summary>
		public UI_EquipItem m_itemBtn;
		public FairyGUI.GGroup m_baptize;
		public FairyGUI.GImage m_suiPian2;
		public FairyGUI.GTextField m_baptizeEquipNameText;
		public FairyGUI.GTextField m_baptizeEquipLvText;
		public FairyGUI.GLoader m_equipIcon1;
		public FairyGUI.GLoader m_equipIcon2;
		public FairyGUI.GTextField m_leftFightNumText;
		/// <summary>
		/// Left lock markers mirror the right lock buttons and are made non-touchable by
		/// SmithyView; the left attribute texts show washed stats.
		/// </summary>
		public FairyGUI.GButton m_lockBtn_left0;
		public FairyGUI.GTextField m_attribute_left0;
		public FairyGUI.GButton m_lockBtn_left1;
		public FairyGUI.GTextField m_attribute_left1;
		public FairyGUI.GButton m_lockBtn_left2;
		public FairyGUI.GTextField m_attribute_left2;
		public FairyGUI.GButton m_lockBtn_left3;
		public FairyGUI.GTextField m_attribute_left3;
		public FairyGUI.GButton m_lockBtn_left4;
		public FairyGUI.GTextField m_attribute_left4;
		public FairyGUI.GButton m_lockBtn_left5;
		public FairyGUI.GTextField m_attribute_left5;
		public FairyGUI.GTextField m_rightFightNumText;
		/// <summary>
		/// Right lock buttons: their selected state marks locked stats, counted against the
		/// quality's lock limit.
		/// </summary>
		public FairyGUI.GButton m_lockBtn_right0;
		public FairyGUI.GButton m_showAllAddAttrBtn;
		public FairyGUI.GTextField m_attribute_right0;
		public FairyGUI.GImage m_icon_jinshishi;
		/// <summary>
		/// Material icon and owned-over-cost text, both set by SetWashBtnColor.
		/// </summary>
		public FairyGUI.GLoader m_washItemIcon;
		public FairyGUI.GTextField m_expendNum;
		public FairyGUI.GButton m_lockBtn_right1;
		public FairyGUI.GTextField m_attribute_right1;
		public FairyGUI.GButton m_lockBtn_right2;
		public FairyGUI.GTextField m_attribute_right2;
		public FairyGUI.GButton m_lockBtn_right3;
		public FairyGUI.GTextField m_attribute_right3;
		public FairyGUI.GButton m_lockBtn_right4;
		public FairyGUI.GTextField m_attribute_right4;
		public FairyGUI.GButton m_lockBtn_right5;
		public FairyGUI.GTextField m_attribute_right5;
		public FairyGUI.GButton m_baptizeBtn;
		/// <summary>
		/// Declared as a GImage, yet SmithyView sets its data and adds a click handler; both come
		/// from GObject.
		/// </summary>
		public FairyGUI.GImage m_replaceBtn;
		public FairyGUI.GTextField m_equipName;
		public UI_EquipItem m_baptizeItem;
		public FairyGUI.GTextField m_effect_xiangzi;
		public FairyGUI.GTextField m_effect_open;
		/// <summary>
		/// Virtual lists filled by SmithyView's item renderers, with numItems kept equal to the
		/// backing list counts.
		/// </summary>
		public FairyGUI.GList m_IdentifyList;
		public FairyGUI.GList m_advancedOrAddAttrList;
		/// <summary>
		/// Looked up like the others, though the field name has no m_ prefix.
		/// </summary>
		public FairyGUI.GButton a0_freelook;
		public FairyGUI.GTextField m_stateText;
		public FairyGUI.GTextField m_togetherText;
		public FairyGUI.GButton m_IdentifyTabBtn;
		public FairyGUI.GButton m_advanceTabBtn;
		public FairyGUI.GImage m_advancke;
		public FairyGUI.GImage m_tabline;
		/// <summary>
		/// upBg and tipsGroup are shown alternately: the background when an item is selected, the
		/// tips when none is.
		/// </summary>
		public FairyGUI.GImage m_upBg;
		public FairyGUI.GImage m_icon_tips;
		public FairyGUI.GTextField m_TipsText;
		public FairyGUI.GGroup m_tipsGroup;
		/// <summary>
		/// Visibility follows DB.PayDB.isOpenPay.
		/// </summary>
		public FairyGUI.GGroup m_payGroup;
		public FairyGUI.GTextField m_paypowertext;
		public FairyGUI.GImage m_payarrow;
		public FairyGUI.GTextField m_freepowertext;
		public FairyGUI.GImage m_freearrow;
		/// <summary>
		/// Filled by UICommonUtils.SetPrivilegedPlayer, and hidden when there is no holder.
		/// </summary>
		public game.ui.Common.UI_PrivilegedPlayer m_privilegedPlayer;
		/// <summary>
		/// Package resource URL of this component.
		/// </summary>
		public const string URL = "ui://5t7by977w678p0";

		/// <summary>
		/// UIPackage.CreateObject returns a GObject; the cast succeeds only when the binder has
		/// registered this type for the package item, and throws InvalidCastException otherwise.
		/// </summary>
		public static UI_SmithyView CreateInstance()
		{
			return (UI_SmithyView)UIPackage.CreateObject("Smithy", "SmithyView");
		}

		/// <summary>
		/// Runs as the package object is built, after its children exist. FairyGUI's GetChild
		/// returns null for an unknown name, and a child of another type makes the cast throw.
		/// </summary>
		protected override void OnConstruct()
		{
			m_selectIndex = GetController("selectIndex");
			m_tipsSelect = GetController("tipsSelect");
			m_returnBtn = (FairyGUI.GButton)GetChild("returnBtn");
			m_haveIdentifyGroup = (FairyGUI.GGroup)GetChild("haveIdentifyGroup");
			m_suiPian = (FairyGUI.GGraph)GetChild("suiPian");
			m_IdentifyNameText = (FairyGUI.GTextField)GetChild("IdentifyNameText");
			m_authenticateWin_img = (FairyGUI.GTextField)GetChild("authenticateWin_img");
			m_IdentifyTypeAndLvText = (FairyGUI.GTextField)GetChild("IdentifyTypeAndLvText");
			m_IdentifyQualityText = (FairyGUI.GTextField)GetChild("IdentifyQualityText");
			m_IdentifyFightNumText = (FairyGUI.GTextField)GetChild("IdentifyFightNumText");
			m_IdentifyBaseAttributeText = (FairyGUI.GTextField)GetChild("IdentifyBaseAttributeText");
			m_IdentifyBaseAttributeTxt1 = (FairyGUI.GTextField)GetChild("IdentifyBaseAttributeTxt1");
			m_IdentifyBaseAttributeTxt0 = (FairyGUI.GTextField)GetChild("IdentifyBaseAttributeTxt0");
			m_IdentifyBaseAttributeTxt2 = (FairyGUI.GTextField)GetChild("IdentifyBaseAttributeTxt2");
			m_IdentifyAdditiveAttributeText = (FairyGUI.GTextField)GetChild("IdentifyAdditiveAttributeText");
			m_IdentifyAdditiveAttribute0 = (FairyGUI.GTextField)GetChild("IdentifyAdditiveAttribute0");
			m_additionAttrDscTxt0 = (FairyGUI.GTextField)GetChild("additionAttrDscTxt0");
			m_IdentifyAdditiveAttribute1 = (FairyGUI.GTextField)GetChild("IdentifyAdditiveAttribute1");
			m_additionAttrDscTxt1 = (FairyGUI.GTextField)GetChild("additionAttrDscTxt1");
			m_IdentifyAdditiveAttribute2 = (FairyGUI.GTextField)GetChild("IdentifyAdditiveAttribute2");
			m_additionAttrDscTxt2 = (FairyGUI.GTextField)GetChild("additionAttrDscTxt2");
			m_IdentifyAdditiveAttribute3 = (FairyGUI.GTextField)GetChild("IdentifyAdditiveAttribute3");
			m_additionAttrDscTxt3 = (FairyGUI.GTextField)GetChild("additionAttrDscTxt3");
			m_IdentifyAdditiveAttribute4 = (FairyGUI.GTextField)GetChild("IdentifyAdditiveAttribute4");
			m_additionAttrDscTxt4 = (FairyGUI.GTextField)GetChild("additionAttrDscTxt4");
			m_IdentifyAdditiveAttribute5 = (FairyGUI.GTextField)GetChild("IdentifyAdditiveAttribute5");
			m_additionAttrDscTxt5 = (FairyGUI.GTextField)GetChild("additionAttrDscTxt5");
			m_freeidentifyCount = (FairyGUI.GTextField)GetChild("freeidentifyCount");
			m_IdentifyAmountText = (FairyGUI.GTextField)GetChild("IdentifyAmountText");
			m_IdentifyItemIcon = (FairyGUI.GLoader)GetChild("IdentifyItemIcon");
			m_IdentifyBtn = (FairyGUI.GButton)GetChild("IdentifyBtn");
			m_IdentifyFreeBtn = (FairyGUI.GButton)GetChild("IdentifyFreeBtn");
			m_freeIdentifyVideo = (FairyGUI.GButton)GetChild("freeIdentifyVideo");
			// itemBtn and baptizeItem are cast to UI_EquipItem, so that package item has to be
			// bound as well.
			m_itemBtn = (UI_EquipItem)GetChild("itemBtn");
			m_baptize = (FairyGUI.GGroup)GetChild("baptize");
			m_suiPian2 = (FairyGUI.GImage)GetChild("suiPian2");
			m_baptizeEquipNameText = (FairyGUI.GTextField)GetChild("baptizeEquipNameText");
			m_baptizeEquipLvText = (FairyGUI.GTextField)GetChild("baptizeEquipLvText");
			m_equipIcon1 = (FairyGUI.GLoader)GetChild("equipIcon1");
			m_equipIcon2 = (FairyGUI.GLoader)GetChild("equipIcon2");
			m_leftFightNumText = (FairyGUI.GTextField)GetChild("leftFightNumText");
			m_lockBtn_left0 = (FairyGUI.GButton)GetChild("lockBtn_left0");
			m_attribute_left0 = (FairyGUI.GTextField)GetChild("attribute_left0");
			m_lockBtn_left1 = (FairyGUI.GButton)GetChild("lockBtn_left1");
			m_attribute_left1 = (FairyGUI.GTextField)GetChild("attribute_left1");
			m_lockBtn_left2 = (FairyGUI.GButton)GetChild("lockBtn_left2");
			m_attribute_left2 = (FairyGUI.GTextField)GetChild("attribute_left2");
			m_lockBtn_left3 = (FairyGUI.GButton)GetChild("lockBtn_left3");
			m_attribute_left3 = (FairyGUI.GTextField)GetChild("attribute_left3");
			m_lockBtn_left4 = (FairyGUI.GButton)GetChild("lockBtn_left4");
			m_attribute_left4 = (FairyGUI.GTextField)GetChild("attribute_left4");
			m_lockBtn_left5 = (FairyGUI.GButton)GetChild("lockBtn_left5");
			m_attribute_left5 = (FairyGUI.GTextField)GetChild("attribute_left5");
			m_rightFightNumText = (FairyGUI.GTextField)GetChild("rightFightNumText");
			m_lockBtn_right0 = (FairyGUI.GButton)GetChild("lockBtn_right0");
			m_showAllAddAttrBtn = (FairyGUI.GButton)GetChild("showAllAddAttrBtn");
			m_attribute_right0 = (FairyGUI.GTextField)GetChild("attribute_right0");
			m_icon_jinshishi = (FairyGUI.GImage)GetChild("icon_jinshishi");
			m_washItemIcon = (FairyGUI.GLoader)GetChild("washItemIcon");
			m_expendNum = (FairyGUI.GTextField)GetChild("expendNum");
			m_lockBtn_right1 = (FairyGUI.GButton)GetChild("lockBtn_right1");
			m_attribute_right1 = (FairyGUI.GTextField)GetChild("attribute_right1");
			m_lockBtn_right2 = (FairyGUI.GButton)GetChild("lockBtn_right2");
			m_attribute_right2 = (FairyGUI.GTextField)GetChild("attribute_right2");
			m_lockBtn_right3 = (FairyGUI.GButton)GetChild("lockBtn_right3");
			m_attribute_right3 = (FairyGUI.GTextField)GetChild("attribute_right3");
			m_lockBtn_right4 = (FairyGUI.GButton)GetChild("lockBtn_right4");
			m_attribute_right4 = (FairyGUI.GTextField)GetChild("attribute_right4");
			m_lockBtn_right5 = (FairyGUI.GButton)GetChild("lockBtn_right5");
			m_attribute_right5 = (FairyGUI.GTextField)GetChild("attribute_right5");
			m_baptizeBtn = (FairyGUI.GButton)GetChild("baptizeBtn");
			m_replaceBtn = (FairyGUI.GImage)GetChild("replaceBtn");
			m_equipName = (FairyGUI.GTextField)GetChild("equipName");
			m_baptizeItem = (UI_EquipItem)GetChild("baptizeItem");
			m_effect_xiangzi = (FairyGUI.GTextField)GetChild("effect_xiangzi");
			m_effect_open = (FairyGUI.GTextField)GetChild("effect_open");
			m_IdentifyList = (FairyGUI.GList)GetChild("IdentifyList");
			m_advancedOrAddAttrList = (FairyGUI.GList)GetChild("advancedOrAddAttrList");
			a0_freelook = (FairyGUI.GButton)GetChild("a0_freelook");
			m_stateText = (FairyGUI.GTextField)GetChild("stateText");
			m_togetherText = (FairyGUI.GTextField)GetChild("togetherText");
			m_IdentifyTabBtn = (FairyGUI.GButton)GetChild("IdentifyTabBtn");
			m_advanceTabBtn = (FairyGUI.GButton)GetChild("advanceTabBtn");
			m_advancke = (FairyGUI.GImage)GetChild("advancke");
			m_tabline = (FairyGUI.GImage)GetChild("tabline");
			m_upBg = (FairyGUI.GImage)GetChild("upBg");
			m_icon_tips = (FairyGUI.GImage)GetChild("icon_tips");
			m_TipsText = (FairyGUI.GTextField)GetChild("TipsText");
			m_tipsGroup = (FairyGUI.GGroup)GetChild("tipsGroup");
			m_payGroup = (FairyGUI.GGroup)GetChild("payGroup");
			m_paypowertext = (FairyGUI.GTextField)GetChild("paypowertext");
			m_payarrow = (FairyGUI.GImage)GetChild("payarrow");
			m_freepowertext = (FairyGUI.GTextField)GetChild("freepowertext");
			m_freearrow = (FairyGUI.GImage)GetChild("freearrow");
			m_privilegedPlayer = (game.ui.Common.UI_PrivilegedPlayer)GetChild("privilegedPlayer");
		}
	}
}
