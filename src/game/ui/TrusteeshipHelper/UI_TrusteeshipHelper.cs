/*
 * Links the TrusteeshipHelper package's single view to a C# class, so FairyGUI builds it through
 * the extension registered in BindAll. ConstructFromXML then binds the view's buttons and text
 * fields by child index. Each entry point defers to an xLua-assignable delegate when one is set.
 */
using FairyGUI;
using FairyGUI.Utils;
using System;
using XLua;

namespace game.ui.TrusteeshipHelper
{
    public class TrusteeshipHelperBinder
    {
        [LuaCallCSharp]
        public static Action BindAll_xlua;
        /// <summary>
        /// Registers only the view; if BindAll_xlua is set, it runs instead and this registration
        /// is skipped.
        /// </summary>
        public static void BindAll()
        {
            if (BindAll_xlua != null)
            {
                BindAll_xlua();
                return;
            }
            UIObjectFactory.SetPackageItemExtension(UI_TrusteeshipHelperView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_TrusteeshipHelperView());
            });
        }

        [LuaCallCSharp]
        public static Action<TrusteeshipHelperBinder> Ctor_xlua;
        public TrusteeshipHelperBinder()
        {
            if (Ctor_xlua != null)
            {
                Ctor_xlua(this);
            }
        }
    }

    [LuaCallCSharp]
    public class UI_TrusteeshipHelperView : GComponent
    {

        public GButton m_closeBtn;
        public GTextField m_experienceStatistics;
        public GTextField m_excellenceEquipNum;
        public GTextField m_ordinaryEquipNum;
        public GTextField m_warMeritStatistics;
        public GTextField m_excellentEquipNum;
        public GTextField m_perfectEquipNum;
        public GTextField m_epicEquipNum;
        public GTextField m_legendEquipNum;
        public GTextField m_palaeoidEquipNum;
        public GButton m_confirmBtn;
        public const string URL = "ui://n142a49nuyub5";
        [LuaCallCSharp]
        public static Func<UI_TrusteeshipHelperView> CreateInstance_xlua;
        /// <summary>
        /// The TrusteeshipHelper package must be loaded and BindAll already run for the created
        /// object to be this view type.
        /// </summary>
        public static UI_TrusteeshipHelperView CreateInstance()
        {
            if (CreateInstance_xlua != null)
            {
                return CreateInstance_xlua();
            }
            return FairyILRObject.Cast<UI_TrusteeshipHelperView>(UIPackage.CreateObject("TrusteeshipHelper", "TrusteeshipHelperView"));
        }

        [LuaCallCSharp]
        public static Action<UI_TrusteeshipHelperView, XML> ConstructFromXML_xlua;
        public override void ConstructFromXML(XML xml)
        {
            // When the Lua delegate is set, it replaces the base construction and all eleven field
            // assignments.
            if(ConstructFromXML_xlua != null)
            {
                ConstructFromXML_xlua(this, xml);
                return;
            }
            base.ConstructFromXML(xml);

            // Children 0 and 2 to 5 get no field, and indices 6 through 15 are bound one per
            // field, so inserting a child before them shifts every binding.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_experienceStatistics = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            m_excellenceEquipNum = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_ordinaryEquipNum = FairyILRObject.Cast<GTextField>(GetChildAt(8));
            m_warMeritStatistics = FairyILRObject.Cast<GTextField>(GetChildAt(9));
            m_excellentEquipNum = FairyILRObject.Cast<GTextField>(GetChildAt(10));
            m_perfectEquipNum = FairyILRObject.Cast<GTextField>(GetChildAt(11));
            m_epicEquipNum = FairyILRObject.Cast<GTextField>(GetChildAt(12));
            m_legendEquipNum = FairyILRObject.Cast<GTextField>(GetChildAt(13));
            m_palaeoidEquipNum = FairyILRObject.Cast<GTextField>(GetChildAt(14));
            m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(15));
        }

        [LuaCallCSharp]
        public static Action<UI_TrusteeshipHelperView> Ctor_xlua;
        /// <summary>
        /// The base constructor has run before Ctor_xlua is called, and all m_ fields are still
        /// null at that point.
        /// </summary>
        public UI_TrusteeshipHelperView()
        {
            if (Ctor_xlua != null)
            {
                Ctor_xlua(this);
            }
        }
    }
}
