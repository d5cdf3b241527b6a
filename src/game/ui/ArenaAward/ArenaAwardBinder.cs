/*
 * Registers FairyGUI extensions for the ArenaAward view and its preview row, and binds their
 * controllers and children by index after base construction. Both registrations must be in place
 * before UI_ArenaAwardView is built. Its child 13 is cast to UI_awardPreviewItem, and the package
 * can only supply that type if the row's extension is already registered.
 */
using FairyGUI;
using UnityEngine;
using ILRuntime.Runtime.Intepreter;
using XLua;
namespace game.ui.ArenaAward
{
    public class ArenaAwardBinder
    {
	static public void BindAll()
	{
	           FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ArenaAwardView.URL, () => {
                return FairyILRObject.Collect(new UI_ArenaAwardView());
            });FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_awardPreviewItem.URL, () => {
                return FairyILRObject.Collect(new UI_awardPreviewItem());
            });
	}
    }

public class UI_ArenaAwardView : GComponent
    {
        		public FairyGUI.Controller m_rankSelect;
		public FairyGUI.GButton m_stageAwardBtn;
		public FairyGUI.GButton m_rankAwardBtn;
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GList m_stageList;
		public FairyGUI.GList m_rankList;
		/// <summary>
		/// Typed as the row class rather than GComponent, so the nested row's own bound fields can
		/// be reached directly.
		/// </summary>
		public UI_awardPreviewItem m_myRankItem;
		public FairyGUI.GTextField m_myInfoTips;
		public const string URL = "ui://lqoxs33ppyif0";

        public static UI_ArenaAwardView CreateInstance()
        {
            return FairyILRObject.Cast<UI_ArenaAwardView>(UIPackage.CreateObject("ArenaAward", "ArenaAwardView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
			// Controller 0 and the child indices count separately; children 0 to 5, 9 and 12 are
			// left unbound.
			m_rankSelect = FairyILRObject.Cast<FairyGUI.Controller>(this.GetControllerAt(0));
			m_stageAwardBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(6));
			m_rankAwardBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(7));
			m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(8));
			m_stageList = FairyILRObject.Cast<FairyGUI.GList>(this.GetChildAt(10));
			m_rankList = FairyILRObject.Cast<FairyGUI.GList>(this.GetChildAt(11));
			// Base construction builds nested children first, so by the time this line runs, this
			// child's own ConstructFromXML below has already filled its fields.
			m_myRankItem = FairyILRObject.Cast<UI_awardPreviewItem>(this.GetChildAt(13));
			m_myInfoTips = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(14));
        }
    }

public class UI_awardPreviewItem : GComponent
    {
        		public FairyGUI.Controller m_awardType;
		public FairyGUI.Controller m_isBattle;
		public FairyGUI.GImage m_bg;
		public FairyGUI.GLoader m_stageIcon;
		public FairyGUI.GList m_stageAwardList;
		public FairyGUI.GTextField m_stageText;
		public FairyGUI.GGroup m_stageGroup;
		public FairyGUI.GTextField m_rankText;
		public FairyGUI.GLoader m_rankIcon;
		public FairyGUI.GList m_rankAwardList;
		public FairyGUI.GGroup m_rankGroup;
		public FairyGUI.GTextField m_noRankTips;
		public const string URL = "ui://lqoxs33ppyif2";

        public static UI_awardPreviewItem CreateInstance()
        {
            // Built by package and item name, so the ArenaAward package must be loaded first.
            return FairyILRObject.Cast<UI_awardPreviewItem>(UIPackage.CreateObject("ArenaAward", "awardPreviewItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
			// Controllers 0 and 1 are read by position, separately from the children. Here the
			// children start at index 0, and only child 3 is skipped.
			m_awardType = FairyILRObject.Cast<FairyGUI.Controller>(this.GetControllerAt(0));
			m_isBattle = FairyILRObject.Cast<FairyGUI.Controller>(this.GetControllerAt(1));
			m_bg = FairyILRObject.Cast<FairyGUI.GImage>(this.GetChildAt(0));
			m_stageIcon = FairyILRObject.Cast<FairyGUI.GLoader>(this.GetChildAt(1));
			m_stageAwardList = FairyILRObject.Cast<FairyGUI.GList>(this.GetChildAt(2));
			m_stageText = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(4));
			m_stageGroup = FairyILRObject.Cast<FairyGUI.GGroup>(this.GetChildAt(5));
			m_rankText = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(6));
			m_rankIcon = FairyILRObject.Cast<FairyGUI.GLoader>(this.GetChildAt(7));
			m_rankAwardList = FairyILRObject.Cast<FairyGUI.GList>(this.GetChildAt(8));
			m_rankGroup = FairyILRObject.Cast<FairyGUI.GGroup>(this.GetChildAt(9));
			m_noRankTips = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(10));
        }
    }
}
