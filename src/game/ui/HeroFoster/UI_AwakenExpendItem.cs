/*
 * Wraps the AwakenExpendItem component and, after FairyGUI constructs it, binds its first three
 * children in display order to an item component and two text fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using game.ui.HeroFoster;

namespace game.ui.HeroFoster
{
    public class UI_AwakenExpendItem : GComponent
    {
        public GComponent m_item;
        public GTextField m_name;
        public GTextField m_num;
        public const string URL = "ui://igdvez7kx7aqs";

        public static UI_AwakenExpendItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_AwakenExpendItem>(UIPackage.CreateObject("HeroFoster", "AwakenExpendItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // This must run before the lookups below, because the children only exist once base
            // construction has read the layout.
            base.ConstructFromXML(xml);

            m_item = FairyILRObject.Cast<GComponent>(GetChildAt(0));
            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_num = FairyILRObject.Cast<GTextField>(GetChildAt(2));
        }
    }
}
