/*
 * Typed wrapper for the MonsterAttackCity screen that exposes its controls to the code driving it:
 * the activity timer, the monster portrait and stats, two damage ranking lists with the player's
 * own entry, the challenge buttons and the HP bar. CreateInstance builds the view from the
 * MonsterAttackCity package. During that build FairyGUI calls ConstructFromXML, which runs the
 * base setup and then caches twenty-six children by index. The fields are null until construction
 * has finished.
 */
using DG.Tweening;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.MonsterAttackCity
{
    public class UI_MonsterAttackCityView : GComponent
    {
        public GTextField m_activityTime;
        public GLoader m_monsterIcon;
        public GButton m_monsterAttackTipsBtn;
        public GButton m_closeBtn;
        public GButton m_killListBtn;
        /// <summary>
        /// Ranking list for total damage. m_myRankNum, m_myAllDamageNum and m_moreSumDamageText
        /// show the player's own entry next to it.
        /// </summary>
        public GList m_allDamageList;
        public GTextField m_myRankNum;
        public GTextField m_myAllDamageNum;
        public GRichTextField m_moreSumDamageText;
        public GTextField m_allDamageRefreshTIps;
        /// <summary>
        /// Ranking list for the highest single hit. It pairs with m_myHeightDamageRank,
        /// m_myHeightDamageNum and m_moreHighestDamageText.
        /// </summary>
        public GList m_heightDamageList;
        public GTextField m_myHeightDamageRank;
        public GTextField m_myHeightDamageNum;
        public GRichTextField m_moreHighestDamageText;
        public GTextField m_onceDamageRefreshTIps;
        public GRichTextField m_challengeCost;
        public GButton m_challengeBtn;
        public GButton m_autoChallenge;
        public GButton m_jumpFightBtn;
        public GButton m_defenseBattleArrayBtn;
        /// <summary>
        /// Typed as UI_MonsterHpProBar, so that type's package item extension must be registered
        /// before this view is created.
        /// </summary>
        public UI_MonsterHpProBar m_hpProgressBar;
        public GTextField m_monsterHpText;
        /// <summary>
        /// The monster name is a loader rather than a text field, so it displays loaded content
        /// instead of a string set in code.
        /// </summary>
        public GLoader m_monsterName;
        public GTextField m_monsterLv;
        public GTextField m_hpProgressText;
        public GTextField m_reviveTimeText;
        public const string URL = "ui://yo3c329q91j70";

        public static UI_MonsterAttackCityView CreateInstance()
        {
            return FairyILRObject.Cast<UI_MonsterAttackCityView>(UIPackage.CreateObject("MonsterAttackCity", "MonsterAttackCityView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // These indices skip children 0 to 2, 4, 9 to 12, 16, 19 to 21, 25, 30 and 31, which
            // stay unbound. Every index must match the component's display order in the package.
            m_activityTime = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_monsterIcon = FairyILRObject.Cast<GLoader>(GetChildAt(5));
            m_monsterAttackTipsBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
            m_killListBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
            // Both ranking blocks use the same layout: the list, then the rank, then the value,
            // then one unbound child, then a rich text line and a refresh tip. This gives 13 to 18
            // and 22 to 27.
            m_allDamageList = FairyILRObject.Cast<GList>(GetChildAt(13));
            m_myRankNum = FairyILRObject.Cast<GTextField>(GetChildAt(14));
            m_myAllDamageNum = FairyILRObject.Cast<GTextField>(GetChildAt(15));
            m_moreSumDamageText = FairyILRObject.Cast<GRichTextField>(GetChildAt(17));
            m_allDamageRefreshTIps = FairyILRObject.Cast<GTextField>(GetChildAt(18));
            m_heightDamageList = FairyILRObject.Cast<GList>(GetChildAt(22));
            m_myHeightDamageRank = FairyILRObject.Cast<GTextField>(GetChildAt(23));
            m_myHeightDamageNum = FairyILRObject.Cast<GTextField>(GetChildAt(24));
            m_moreHighestDamageText = FairyILRObject.Cast<GRichTextField>(GetChildAt(26));
            m_onceDamageRefreshTIps = FairyILRObject.Cast<GTextField>(GetChildAt(27));
            m_challengeCost = FairyILRObject.Cast<GRichTextField>(GetChildAt(28));
            m_challengeBtn = FairyILRObject.Cast<GButton>(GetChildAt(29));
            m_autoChallenge = FairyILRObject.Cast<GButton>(GetChildAt(32));
            m_jumpFightBtn = FairyILRObject.Cast<GButton>(GetChildAt(33));
            m_defenseBattleArrayBtn = FairyILRObject.Cast<GButton>(GetChildAt(34));
            m_hpProgressBar = FairyILRObject.Cast<UI_MonsterHpProBar>(GetChildAt(35));
            m_monsterHpText = FairyILRObject.Cast<GTextField>(GetChildAt(36));
            m_monsterName = FairyILRObject.Cast<GLoader>(GetChildAt(37));
            m_monsterLv = FairyILRObject.Cast<GTextField>(GetChildAt(38));
            m_hpProgressText = FairyILRObject.Cast<GTextField>(GetChildAt(39));
            m_reviveTimeText = FairyILRObject.Cast<GTextField>(GetChildAt(40));
        }
    }
}
