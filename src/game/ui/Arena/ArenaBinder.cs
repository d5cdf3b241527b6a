/*
 * Registers FairyGUI extensions for two items of the Arena package, a main view and a list row, so
 * each one is built as its typed subclass, and binds their controls by position after base
 * construction. Both registrations sit in one BindAll, which must run before either item is
 * created, whether through CreateInstance or by being nested in another component. After
 * construction, callers read the m_ fields directly; nothing here sets text, handlers or list
 * contents.
 */
using FairyGUI;
using UnityEngine;
using ILRuntime.Runtime.Intepreter;
using XLua;
namespace game.ui.Arena
{
    public class ArenaBinder
    {
	static public void BindAll()
	{
	           // Each lambda runs whenever FairyGUI creates the matching URL, so every instance is
	           // a new object passed through FairyILRObject.Collect.
	           FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ArenaView.URL, () => {
                return FairyILRObject.Collect(new UI_ArenaView());
            });FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ArenaItem.URL, () => {
                return FairyILRObject.Collect(new UI_ArenaItem());
            });
	}
    }

public class UI_ArenaItem : GComponent
    {
        		public FairyGUI.GButton m_challengeBtn;
		public FairyGUI.GTextField m_playerName;
		public FairyGUI.GTextField m_sortText;
		public FairyGUI.GTextField m_fightPowerText;
		public FairyGUI.GLoader m_fightPowerIcon;
		public FairyGUI.GComponent m_playerIcon;
		/// <summary>
		/// Key that FairyGUI uses to match a package item to this class; it must equal the item's
		/// URL in the published package, or the extension never applies.
		/// </summary>
		public const string URL = "ui://c669iswcy6oh7";

        public static UI_ArenaItem CreateInstance()
        {
            // Looks the item up by package and item name, not by URL, so the Arena package has to
            // be loaded before this call.
            return FairyILRObject.Cast<UI_ArenaItem>(UIPackage.CreateObject("Arena", "ArenaItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Base construction must come first, because it creates the children that GetChildAt
            // reads below.
            base.ConstructFromXML(xml);
            
			// Children 0, 4 and 7 get no field. Moving or inserting children in the editor shifts
			// these indices, so a line would bind a different child, or one of another type.
			m_challengeBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(1));
			m_playerName = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(2));
			m_sortText = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(3));
			m_fightPowerText = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(5));
			m_fightPowerIcon = FairyILRObject.Cast<FairyGUI.GLoader>(this.GetChildAt(6));
			m_playerIcon = FairyILRObject.Cast<FairyGUI.GComponent>(this.GetChildAt(8));
        }
    }

public class UI_ArenaView : GComponent
    {
        		public FairyGUI.GTextField m_shopName;
		public FairyGUI.GLoader m_rankIcon;
		public FairyGUI.GImage m_fightingPowerIcon;
		public FairyGUI.GTextField m_rankName;
		public FairyGUI.GTextField m_rankNumText;
		public FairyGUI.GTextField m_rankNextName;
		public FairyGUI.GProgressBar m_rankBar;
		public FairyGUI.GTextField m_fightPowerText;
		public FairyGUI.GLoader m_arenaIcon;
		public FairyGUI.GTextField m_arenaNumText;
		public FairyGUI.GList m_battleList;
		public FairyGUI.GTextField m_todayChallenge;
		public FairyGUI.GButton m_addNumBtn;
		public FairyGUI.GButton m_battleArrayBtn;
		public FairyGUI.GButton m_recordBtn;
		public FairyGUI.GButton m_awardBtn;
		public FairyGUI.GButton m_arenaShopBtn;
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GButton m_refreshBattleBtn;
		public FairyGUI.GTextField m_residueRefreshNum;
		public FairyGUI.GImage m_shopRedPoint;
		public FairyGUI.GImage m_recordRedPoint;
		public FairyGUI.GComponent m_privilegedPlayer;
		public FairyGUI.GTextField m_timeText;
		public FairyGUI.GTextField m_myRankNumText;
		public const string URL = "ui://c669iswckocv1";

        public static UI_ArenaView CreateInstance()
        {
            return FairyILRObject.Cast<UI_ArenaView>(UIPackage.CreateObject("Arena", "ArenaView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
			// Bound indices run from 3 to 30, with gaps at 0 to 2, 4, 15 and 29 for unnamed
			// children. Any layout change in the editor needs these lines regenerated to match.
			m_shopName = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(3));
			m_rankIcon = FairyILRObject.Cast<FairyGUI.GLoader>(this.GetChildAt(5));
			m_fightingPowerIcon = FairyILRObject.Cast<FairyGUI.GImage>(this.GetChildAt(6));
			m_rankName = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(7));
			m_rankNumText = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(8));
			m_rankNextName = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(9));
			m_rankBar = FairyILRObject.Cast<FairyGUI.GProgressBar>(this.GetChildAt(10));
			m_fightPowerText = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(11));
			m_arenaIcon = FairyILRObject.Cast<FairyGUI.GLoader>(this.GetChildAt(12));
			m_arenaNumText = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(13));
			m_battleList = FairyILRObject.Cast<FairyGUI.GList>(this.GetChildAt(14));
			m_todayChallenge = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(16));
			m_addNumBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(17));
			m_battleArrayBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(18));
			m_recordBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(19));
			m_awardBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(20));
			m_arenaShopBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(21));
			m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(22));
			m_refreshBattleBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(23));
			m_residueRefreshNum = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(24));
			m_shopRedPoint = FairyILRObject.Cast<FairyGUI.GImage>(this.GetChildAt(25));
			m_recordRedPoint = FairyILRObject.Cast<FairyGUI.GImage>(this.GetChildAt(26));
			m_privilegedPlayer = FairyILRObject.Cast<FairyGUI.GComponent>(this.GetChildAt(27));
			m_timeText = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(28));
			// Child 30 is the highest bound index, so the view needs at least 31 children for this
			// lookup to succeed.
			m_myRankNumText = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(30));
        }
    }
}
