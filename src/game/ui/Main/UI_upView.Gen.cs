/*
 * Top bar wrapper that names most children of its component: four numbered slots, each with a
 * background loader, icon loader, number text and button, plus level and experience widgets, a
 * head image, a name field and further buttons. ConstructFromXML assigns them from fixed indices 1
 * through 22 and 25 through 27, skipping 0, 23 and 24.
 */
namespace game.ui.Main
{
	public class UI_upView : FairyGUI.GComponent
	{
		public FairyGUI.GLoader m_currencyBg1;
		public FairyGUI.GLoader m_currencyBg3;
		public FairyGUI.GLoader m_currencyBg2;
		public FairyGUI.GLoader m_currencyBg4;
		public FairyGUI.GTextField m_playerLevel;
		public FairyGUI.GProgressBar m_playerExpBar;
		public FairyGUI.GButton m_rechargeBtn;
		public FairyGUI.GComponent m_settingBox;
		public FairyGUI.GTextField m_currencyNum2;
		public FairyGUI.GTextField m_currencyNum3;
		public FairyGUI.GTextField m_currencyNum1;
		public FairyGUI.GTextField m_currencyNum4;
		public FairyGUI.GImage m_playerHead;
		public FairyGUI.GLoader m_currencyIcon2;
		public FairyGUI.GLoader m_currencyIcon1;
		public FairyGUI.GLoader m_currencyIcon4;
		public FairyGUI.GLoader m_currencyIcon3;
		public FairyGUI.GTextField m_expNum;
		public FairyGUI.GButton m_addBtn1;
		public FairyGUI.GButton m_addBtn4;
		public FairyGUI.GButton m_addBtn3;
		public FairyGUI.GButton m_addBtn2;
		public FairyGUI.GButton m_rankBtn;
		public FairyGUI.GComponent m_occupyTitle;
		public FairyGUI.GRichTextField m_playerName;
		public const string URL = "ui://qzl0k0z6g85t32";

		public static UI_upView CreateInstance()
		{
			return (UI_upView)FairyGUI.UIPackage.CreateObject("Main", "upView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Field suffixes do not follow index order: backgrounds at 1 to 4 run 1, 3, 2, 4;
			// numbers at 9 to 12 run 2, 3, 1, 4; icons at 14 to 17 run 2, 1, 4, 3; buttons at 19
			// to 22 run 1, 4, 3, 2. Match slots by field name, not by index.
			m_currencyBg1 = (FairyGUI.GLoader)GetChildAt(1);
			m_currencyBg3 = (FairyGUI.GLoader)GetChildAt(2);
			m_currencyBg2 = (FairyGUI.GLoader)GetChildAt(3);
			m_currencyBg4 = (FairyGUI.GLoader)GetChildAt(4);
			m_playerLevel = (FairyGUI.GTextField)GetChildAt(5);
			m_playerExpBar = (FairyGUI.GProgressBar)GetChildAt(6);
			m_rechargeBtn = (FairyGUI.GButton)GetChildAt(7);
			// Typed only as GComponent, so members of any subclass need a further cast.
			m_settingBox = (FairyGUI.GComponent)GetChildAt(8);
			m_currencyNum2 = (FairyGUI.GTextField)GetChildAt(9);
			m_currencyNum3 = (FairyGUI.GTextField)GetChildAt(10);
			m_currencyNum1 = (FairyGUI.GTextField)GetChildAt(11);
			m_currencyNum4 = (FairyGUI.GTextField)GetChildAt(12);
			m_playerHead = (FairyGUI.GImage)GetChildAt(13);
			m_currencyIcon2 = (FairyGUI.GLoader)GetChildAt(14);
			m_currencyIcon1 = (FairyGUI.GLoader)GetChildAt(15);
			m_currencyIcon4 = (FairyGUI.GLoader)GetChildAt(16);
			m_currencyIcon3 = (FairyGUI.GLoader)GetChildAt(17);
			m_expNum = (FairyGUI.GTextField)GetChildAt(18);
			m_addBtn1 = (FairyGUI.GButton)GetChildAt(19);
			m_addBtn4 = (FairyGUI.GButton)GetChildAt(20);
			m_addBtn3 = (FairyGUI.GButton)GetChildAt(21);
			m_addBtn2 = (FairyGUI.GButton)GetChildAt(22);
			// Indices 23 and 24 are skipped and get no field.
			m_rankBtn = (FairyGUI.GButton)GetChildAt(25);
			m_occupyTitle = (FairyGUI.GComponent)GetChildAt(26);
			// A rich text field, unlike the other texts, so its text can carry FairyGUI rich-text
			// markup.
			m_playerName = (FairyGUI.GRichTextField)GetChildAt(27);
		}
	}
}
