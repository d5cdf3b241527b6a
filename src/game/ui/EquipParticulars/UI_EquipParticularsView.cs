/*
 * Typed wrapper for the equipment detail component; its public fields expose the child widgets
 * that EquipDetailsView reads and updates.
 */
namespace game.ui.EquipParticulars {
	using FairyGUI;
	
	public partial class UI_EquipParticularsView : FairyGUI.GComponent {
		public FairyGUI.GButton m_bg;
		public FairyGUI.GGroup m_equipParticularsGroup;
		public FairyGUI.GTextField m_equipName;
		public FairyGUI.GGroup m_compareGroup;
		public FairyGUI.GLabel m_compareFighting;
		public FairyGUI.GButton m_lockBtn;
		public FairyGUI.GButton m_itemBtn;
		public FairyGUI.GTextField m_fighttingNum;
		public FairyGUI.GTextField m_equipType;
		public FairyGUI.GTextField m_restrictLv;
		public FairyGUI.GImage m_maskBg;
		public FairyGUI.GTextField m_isIdentifyText;
		public FairyGUI.GTextField m_baseAttributeTxt0;
		public FairyGUI.GTextField m_baseAttributeTxt1;
		public FairyGUI.GTextField m_baseAttributeTxt2;
		public FairyGUI.GTextField m_getEquipisIdentifyTxt;
		public FairyGUI.GTextField m_isEquipment;
		public FairyGUI.GComponent m_equipAddCom;
		public FairyGUI.GGroup m_comparisonGroup;
		public FairyGUI.GButton m_comparisonBtn;
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GGroup m_lockGroup;
		public FairyGUI.GImage m_lockFrame;
		public FairyGUI.GImage m_lockIcon;
		public FairyGUI.GGroup m_recycleGroup;
		public FairyGUI.GButton m_recycleBtn;
		public FairyGUI.GButton m_unidentifyRecycleBtn;
		/// <summary>
		/// Package item URL that EquipParticularsBinder registers with UIObjectFactory, so this
		/// class is created for that item.
		/// </summary>
		public const string URL = "ui://fo2aluaoxumylx";

		/// <summary>
		/// Optional hook that runs before each creation; CreateInstance invokes it only when it is
		/// non-null.
		/// </summary>
		private static UIObjectFactory.CallDelegate __DLG_CALLBACK__;

		public static UI_EquipParticularsView CreateInstance() {
			if (__DLG_CALLBACK__ != null) __DLG_CALLBACK__();
			// Creates the component by package and component name; the cast depends on BindAll
			// having registered this class first.
			return (UI_EquipParticularsView) UIPackage.CreateObject("EquipParticulars","EquipParticularsView");
		}
	}
}
