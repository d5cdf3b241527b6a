/*
 * Registers the TrusteeshipHelperBoss view with FairyGUI and binds its two text fields and three
 * buttons by child index when the view is built. As in the other binders, each step runs a Lua
 * delegate instead when one has been assigned.
 */
using FairyGUI;
using FairyGUI.Utils;
using System;
using XLua;

namespace game.ui.TrusteeshipHelperBoss
{
    public class TrusteeshipHelperBossBinder
    {
        [LuaCallCSharp]
        public static Action BindAll_xlua;
        public static void BindAll()
        {
            if (BindAll_xlua != null)
            {
                BindAll_xlua();
                return;
            }
            // This is the only item registered; each creation of the view gets a new instance
            // passed through FairyILRObject.Collect.
            UIObjectFactory.SetPackageItemExtension(UI_TrusteeshipHelperBossView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_TrusteeshipHelperBossView());
            });
        }

        [LuaCallCSharp]
        public static Action<TrusteeshipHelperBossBinder> Ctor_xlua;
        public TrusteeshipHelperBossBinder()
        {
            if (Ctor_xlua != null)
            {
                Ctor_xlua(this);
            }
        }
    }

    [LuaCallCSharp]
    public class UI_TrusteeshipHelperBossView : GComponent
    {

        public GButton m_confirmBtn;
        public GTextField m_content;
        public GTextField m_countDownText1;
        public GButton m_returnBtn;
        public GButton m_closeBtn;
        public const string URL = "ui://n6fttexvnlgm6";
        [LuaCallCSharp]
        public static Func<UI_TrusteeshipHelperBossView> CreateInstance_xlua;
        public static UI_TrusteeshipHelperBossView CreateInstance()
        {
            if (CreateInstance_xlua != null)
            {
                return CreateInstance_xlua();
            }
            return FairyILRObject.Cast<UI_TrusteeshipHelperBossView>(UIPackage.CreateObject("TrusteeshipHelperBoss", "TrusteeshipHelperBossView"));
        }

        [LuaCallCSharp]
        public static Action<UI_TrusteeshipHelperBossView, XML> ConstructFromXML_xlua;
        public override void ConstructFromXML(XML xml)
        {
            // Setting this delegate skips base.ConstructFromXML and the five assignments below.
            if(ConstructFromXML_xlua != null)
            {
                ConstructFromXML_xlua(this, xml);
                return;
            }
            base.ConstructFromXML(xml);

            // Bindings start at child 5 and run consecutively to 9, so children 0 to 4 are unbound
            // and the order of the children in the package must stay as it is.
            m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            m_countDownText1 = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_returnBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
        }

        [LuaCallCSharp]
        public static Action<UI_TrusteeshipHelperBossView> Ctor_xlua;
        /// <summary>
        /// The base constructor runs first; Ctor_xlua, if set, then sees the view before its fields
        /// are bound.
        /// </summary>
        public UI_TrusteeshipHelperBossView()
        {
            if (Ctor_xlua != null)
            {
                Ctor_xlua(this);
            }
        }
    }
}
