/*
 * Binds a battle unit widget from the Common package to typed fields, so game code can reach its
 * bars, loaders, icons, effect clips, controller and transitions without index lookups.
 * CreateInstance asks FairyGUI to build the "BattleUnit" object, and during that build
 * ConstructFromXML pulls each part out by its position. The fields stay null until construction
 * finishes, and each one depends on the child order in the package layout matching the indices
 * written here.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    /// <summary>
    /// Derives from GButton, so the whole unit also has button behaviour, such as click events, on
    /// top of the parts bound below.
    /// </summary>
    public class UI_BattleUnit : GButton
    {
        public Controller m_mode;
        public GProgressBar m_angerBar;
        public GList m_buffList;
        public GLoader m_damageType;
        public GLoader m_jobType;
        public GLoader m_campType;
        public GLoader m_frame;
        public GLoader m_avatar;
        public GImage m_isBoss;
        public GImage m_harmIcon;
        public GTextField m_debug;
        public GMovieClip m_ASTRY_shanjiClip;
        public GMovieClip m_ATE_beishuiClip;
        public GMovieClip m_BUFFzhongduClip;
        public GMovieClip m_DENSS_zuishengClip;
        public GMovieClip m_DMS_shiwangClip;
        public GMovieClip m_EES_limingClip;
        public GMovieClip m_KES_kaitianClip;
        public GMovieClip m_MNTES_jifengClip;
        public GMovieClip m_PESS_huimieClip;
        public GMovieClip m_PESYS_shuaijiClip;
        public GMovieClip m_PLNY_guangqiuClip;
        public GMovieClip m_TETLS_anshaClip;
        public GMovieClip m_TF_haishuangClip;
        public GMovieClip m_TK_fuchouClip;
        public GMovieClip m_YAPTS_lingnengClip;
        public GMovieClip m_ELS_fuhuoClip;
        public GMovieClip m_com_mgcattackClip;
        public GMovieClip m_com_phyattackClip;
        public GLoader m_monsterAvatar;
        public GProgressBar m_monsterHpBar;
        public GTextField m_canUpTip;
        public Transition m_shake;
        public Transition m_hit;
        public Transition m_t3;
        public const string URL = "ui://2euksgyitm0xac";

        public static UI_BattleUnit CreateInstance()
        {
            // The cast succeeds only when FairyGUI builds this package item as UI_BattleUnit; a
            // plain GButton result would throw InvalidCastException here.
            return (UI_BattleUnit)UIPackage.CreateObject("Common", "BattleUnit");
        }

        public override void ConstructFromXML(XML xml)
        {
            // Must run first, because the base call builds the children, controllers and
            // transitions that the index lookups below read.
            base.ConstructFromXML(xml);

            m_mode = GetControllerAt(0);
            m_angerBar = (GProgressBar)GetChildAt(0);
            m_buffList = (GList)GetChildAt(1);
            m_damageType = (GLoader)GetChildAt(2);
            m_jobType = (GLoader)GetChildAt(3);
            m_campType = (GLoader)GetChildAt(4);
            m_frame = (GLoader)GetChildAt(5);
            m_avatar = (GLoader)GetChildAt(6);
            m_isBoss = (GImage)GetChildAt(7);
            m_harmIcon = (GImage)GetChildAt(8);
            m_debug = (GTextField)GetChildAt(9);
            // Indices 10 through 27 are effect clips, one field per position; inserting or
            // reordering children in the layout shifts them and breaks these casts.
            m_ASTRY_shanjiClip = (GMovieClip)GetChildAt(10);
            m_ATE_beishuiClip = (GMovieClip)GetChildAt(11);
            m_BUFFzhongduClip = (GMovieClip)GetChildAt(12);
            m_DENSS_zuishengClip = (GMovieClip)GetChildAt(13);
            m_DMS_shiwangClip = (GMovieClip)GetChildAt(14);
            m_EES_limingClip = (GMovieClip)GetChildAt(15);
            m_KES_kaitianClip = (GMovieClip)GetChildAt(16);
            m_MNTES_jifengClip = (GMovieClip)GetChildAt(17);
            m_PESS_huimieClip = (GMovieClip)GetChildAt(18);
            m_PESYS_shuaijiClip = (GMovieClip)GetChildAt(19);
            m_PLNY_guangqiuClip = (GMovieClip)GetChildAt(20);
            m_TETLS_anshaClip = (GMovieClip)GetChildAt(21);
            m_TF_haishuangClip = (GMovieClip)GetChildAt(22);
            m_TK_fuchouClip = (GMovieClip)GetChildAt(23);
            m_YAPTS_lingnengClip = (GMovieClip)GetChildAt(24);
            m_ELS_fuhuoClip = (GMovieClip)GetChildAt(25);
            m_com_mgcattackClip = (GMovieClip)GetChildAt(26);
            m_com_phyattackClip = (GMovieClip)GetChildAt(27);
            // Indices 28, 31 and 32 get no field, so those children are reachable only through
            // GetChildAt.
            m_monsterAvatar = (GLoader)GetChildAt(29);
            m_monsterHpBar = (GProgressBar)GetChildAt(30);
            m_canUpTip = (GTextField)GetChildAt(33);
            // Transitions are numbered separately from children, starting again at 0.
            m_shake = GetTransitionAt(0);
            m_hit = GetTransitionAt(1);
            m_t3 = GetTransitionAt(2);
        }
    }
}
