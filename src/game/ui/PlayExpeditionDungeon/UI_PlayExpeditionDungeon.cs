/*
 * Connects the expedition dungeon screen to FairyGUI component classes: the view, its function
 * buttons, map items and monster avatars. BindAll registers each class under its package URL, so
 * that creating the view, directly or through CreateInstance, also builds the nested children as
 * these classes. ConstructFromXML in each class then stores chosen children, controllers and
 * transitions in public fields by index. Every method, constructors included, first reads a static
 * delegate field and passes the call to it when it is set; all but the constructors then return
 * without running their own body.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.PlayExpeditionDungeon
{
    public class PlayExpeditionDungeonBinder
    {
        private static XLua.__XLua_Gen_Delegate52 __Hotfix0_BindAll;
        public static void BindAll()
        {
            XLua.__XLua_Gen_Delegate52 a = __Hotfix0_BindAll;
            if (a != null)
            {
                a();
                return;
            }

            // All four registrations have to be in place before the view is created, because the
            // view's two UI_FunBtn children and each UI_MapItem's child 1 are cast to these
            // classes during construction.
            UIObjectFactory.SetPackageItemExtension(UI_PlayExpeditionDungeonView.URL,
                () => { return FairyILRObject.Collect(new UI_PlayExpeditionDungeonView()); });
            UIObjectFactory.SetPackageItemExtension(UI_FunBtn.URL, () => { return FairyILRObject.Collect(new UI_FunBtn()); });
            UIObjectFactory.SetPackageItemExtension(UI_MapItem.URL, () => { return FairyILRObject.Collect(new UI_MapItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_MonsterAvatar.URL, () => { return FairyILRObject.Collect(new UI_MonsterAvatar()); });
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public PlayExpeditionDungeonBinder()
        {
            XLua.__XLua_Gen_Delegate0 a = _c__Hotfix0_ctor;
            a?.Invoke(this);
        }
    }

    /// <summary>
    /// Button subclass whose only extra field is a red image bound to child 3; the view uses two of
    /// these, m_arrayBtn and m_bagLogBtn.
    /// </summary>
    public class UI_FunBtn : GButton
    {
        public GImage m_red;
        public const string URL = "ui://1yzortcrl3w15";

        private static XLua.__XLua_Gen_Delegate1072 __Hotfix0_CreateInstance;
        /// <summary>
        /// Builds the FunBtn item of the PlayExpeditionDungeon package; the object is this class
        /// only when BindAll has registered it.
        /// </summary>
        public static UI_FunBtn CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1072 a = __Hotfix0_CreateInstance;
            if (a != null)
            {
                return a();
            }

            return FairyILRObject.Cast<UI_FunBtn>(UIPackage.CreateObject("PlayExpeditionDungeon", "FunBtn"));
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        /// <summary>
        /// The constructor has no body of its own, so a set delegate only adds to construction and
        /// nothing is skipped.
        /// </summary>
        public UI_FunBtn()
        {
            XLua.__XLua_Gen_Delegate0 a = _c__Hotfix0_ctor;
            a?.Invoke(this);
        }

        /// <summary>
        /// FairyGUI calls this after creating the object from the package, so the fields stay null
        /// until then; with a delegate set, neither the base construction nor the binding below
        /// runs here.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 a = __Hotfix0_ConstructFromXML;
            if (a != null)
            {
                a(this, xml);
                return;
            }

            base.ConstructFromXML(xml);

            // Children 0 to 2 are not bound; index 3 must stay the red image in the published
            // layout.
            m_red = FairyILRObject.Cast<GImage>(GetChildAt(3));
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

        private void BaseConstructFromXML(XML P0)
        {
            base.ConstructFromXML(P0);
        }
    }

    /// <summary>
    /// Map item component holding a monster avatar, a hit point bar, icons, three movie clips,
    /// three transitions and the tweenType controller.
    /// </summary>
    public class UI_MapItem : GComponent
    {
        public Controller m_tweenType;
        public GLoader m_bg;
        public UI_MonsterAvatar m_monsterAvatar;
        public GTextField m_tip;
        public GProgressBar m_hpBar;
        public GImage m_boss;
        public GLoader m_icon;
        public GImage m_recoveryIcon;
        public GMovieClip m_lightningStrikeClip;
        public GMovieClip m_secKillClip;
        public GMovieClip m_exportYeskeyClip;
        public Transition m_scoreTween;
        public Transition m_randomBuffTween;
        public Transition m_debuffTween;
        public const string URL = "ui://1yzortcrl3w1g";

        private static XLua.__XLua_Gen_Delegate1073 __Hotfix0_CreateInstance;
        public static UI_MapItem CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1073 a = __Hotfix0_CreateInstance;
            if (a != null)
            {
                return a();
            }

            return FairyILRObject.Cast<UI_MapItem>(UIPackage.CreateObject("PlayExpeditionDungeon", "MapItem"));
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public UI_MapItem()
        {
            XLua.__XLua_Gen_Delegate0 a = _c__Hotfix0_ctor;
            a?.Invoke(this);
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 a = __Hotfix0_ConstructFromXML;
            if (a != null)
            {
                a(this, xml);
                return;
            }

            base.ConstructFromXML(xml);

            // Controllers, children and transitions use separate index sequences, so controller 0,
            // child 0 and transition 0 are three different objects; children 6 to 8 are not bound.
            m_tweenType = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_bg = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            // Child 1 is cast to UI_MonsterAvatar, which gives the nested avatar class only if its
            // extension was registered before this item was created.
            m_monsterAvatar = FairyILRObject.Cast<UI_MonsterAvatar>(GetChildAt(1));
            m_tip = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_hpBar = FairyILRObject.Cast<GProgressBar>(GetChildAt(3));
            m_boss = FairyILRObject.Cast<GImage>(GetChildAt(4));
            m_icon = FairyILRObject.Cast<GLoader>(GetChildAt(5));
            m_recoveryIcon = FairyILRObject.Cast<GImage>(GetChildAt(9));
            m_lightningStrikeClip = FairyILRObject.Cast<GMovieClip>(GetChildAt(10));
            m_secKillClip = FairyILRObject.Cast<GMovieClip>(GetChildAt(11));
            m_exportYeskeyClip = FairyILRObject.Cast<GMovieClip>(GetChildAt(12));
            m_scoreTween = FairyILRObject.Cast<Transition>(GetTransitionAt(0));
            m_randomBuffTween = FairyILRObject.Cast<Transition>(GetTransitionAt(1));
            m_debuffTween = FairyILRObject.Cast<Transition>(GetTransitionAt(2));
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

        /// <summary>
        /// Runs the base GComponent construction alone, leaving every field of this class unset.
        /// </summary>
        private void BaseConstructFromXML(XML P0)
        {
            base.ConstructFromXML(P0);
        }
    }

    /// <summary>
    /// Avatar made of two loaders, the frame at child 0 and the avatar at child 1; UI_MapItem holds
    /// one as m_monsterAvatar.
    /// </summary>
    public class UI_MonsterAvatar : GComponent
    {
        public GLoader m_frame;
        public GLoader m_avatar;
        public const string URL = "ui://1yzortcrnzb2i";

        private static XLua.__XLua_Gen_Delegate1074 __Hotfix0_CreateInstance;
        public static UI_MonsterAvatar CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1074 a = __Hotfix0_CreateInstance;
            if (a != null)
            {
                return a();
            }

            return FairyILRObject.Cast<UI_MonsterAvatar>(UIPackage.CreateObject("PlayExpeditionDungeon", "MonsterAvatar"));
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public UI_MonsterAvatar()
        {
            XLua.__XLua_Gen_Delegate0 a = _c__Hotfix0_ctor;
            a?.Invoke(this);
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 a = __Hotfix0_ConstructFromXML;
            if (a != null)
            {
                a(this, xml);
                return;
            }

            base.ConstructFromXML(xml);

            m_frame = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_avatar = FairyILRObject.Cast<GLoader>(GetChildAt(1));
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

        private void BaseConstructFromXML(XML P0)
        {
            base.ConstructFromXML(P0);
        }
    }

    /// <summary>
    /// Top-level dungeon view: text fields for title, layer, score, maximum layer and opening time,
    /// close and reset buttons, two UI_FunBtn buttons, the item and map lists, and two movie clips.
    /// </summary>
    public class UI_PlayExpeditionDungeonView : GComponent
    {
        public GTextField m_title;
        public GTextField m_layer;
        public GTextField m_score;
        public GTextField m_maxLayer;
        public GTextField m_openTime;
        public GButton m_closeBtn;
        public GButton m_resetBtn;
        public GRichTextField m_resetCount;
        public UI_FunBtn m_arrayBtn;
        public UI_FunBtn m_bagLogBtn;
        public GList m_itemList;
        public GList m_map;
        public GImage m_key1;
        public GLoader m_mask;
        public GMovieClip m_addHpTween;
        public GMovieClip m_activeCellClip;
        public const string URL = "ui://1yzortcrhr490";

        private static XLua.__XLua_Gen_Delegate1075 __Hotfix0_CreateInstance;
        public static UI_PlayExpeditionDungeonView CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1075 a = __Hotfix0_CreateInstance;
            if (a != null)
            {
                return a();
            }

            // Builds the view from the PlayExpeditionDungeon package; nested FunBtn, MapItem and
            // MonsterAvatar children are built as their classes at the same time, provided BindAll
            // has run.
            return FairyILRObject.Cast<UI_PlayExpeditionDungeonView>(UIPackage.CreateObject("PlayExpeditionDungeon",
                "PlayExpeditionDungeonView"));
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public UI_PlayExpeditionDungeonView()
        {
            XLua.__XLua_Gen_Delegate0 a = _c__Hotfix0_ctor;
            a?.Invoke(this);
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 a = __Hotfix0_ConstructFromXML;
            if (a != null)
            {
                a(this, xml);
                return;
            }

            base.ConstructFromXML(xml);

            // Children 0 to 4 and 6 to 10 are not bound; from index 11 the fields follow the child
            // order one to one up to 25, so inserting a child in the published layout shifts every
            // later field.
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_layer = FairyILRObject.Cast<GTextField>(GetChildAt(11));
            m_score = FairyILRObject.Cast<GTextField>(GetChildAt(12));
            m_maxLayer = FairyILRObject.Cast<GTextField>(GetChildAt(13));
            m_openTime = FairyILRObject.Cast<GTextField>(GetChildAt(14));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(15));
            m_resetBtn = FairyILRObject.Cast<GButton>(GetChildAt(16));
            m_resetCount = FairyILRObject.Cast<GRichTextField>(GetChildAt(17));
            // Children 18 and 19 must be FunBtn instances created through the registered extension
            // to cast to UI_FunBtn.
            m_arrayBtn = FairyILRObject.Cast<UI_FunBtn>(GetChildAt(18));
            m_bagLogBtn = FairyILRObject.Cast<UI_FunBtn>(GetChildAt(19));
            m_itemList = FairyILRObject.Cast<GList>(GetChildAt(20));
            m_map = FairyILRObject.Cast<GList>(GetChildAt(21));
            m_key1 = FairyILRObject.Cast<GImage>(GetChildAt(22));
            m_mask = FairyILRObject.Cast<GLoader>(GetChildAt(23));
            m_addHpTween = FairyILRObject.Cast<GMovieClip>(GetChildAt(24));
            m_activeCellClip = FairyILRObject.Cast<GMovieClip>(GetChildAt(25));
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

        /// <summary>
        /// Base construction only, without binding any field.
        /// </summary>
        private void BaseConstructFromXML(XML P0)
        {
            base.ConstructFromXML(P0);
        }
    }
}
