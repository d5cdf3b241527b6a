/*
 * Wrapper for one unit entry in the fight statistics. After base construction it binds two result
 * loaders, a flash image, a name field, an avatar loader and a list, all by child position.
 */
namespace game.ui.FightStatistics
{
    using FairyGUI;
    using XLua;

    public class UI_StatisticalUnit : GComponent
    {
        public GLoader m_resultFlag;
        public GImage m_flash;
        public GLoader m_resultIron;
        public GTextField m_armyName;
        public GLoader m_avatar;
        public GList m_list;
        public const string URL = "ui://kbpt6345kdrkk";
        /// <summary>
        /// CreateInstance looks up the item by package and resource name, so the FightStatistics
        /// package must already be loaded.
        /// </summary>
        [DoNotGen]
        public static UI_StatisticalUnit CreateInstance() => 
            FairyILRObject.Cast<UI_StatisticalUnit>(UIPackage.CreateObject("FightStatistics", "StatisticalUnit"));

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_resultFlag = FairyILRObject.Cast<GLoader>(base.GetChildAt(0));
            this.m_flash = FairyILRObject.Cast<GImage>(base.GetChildAt(1));
            this.m_resultIron = FairyILRObject.Cast<GLoader>(base.GetChildAt(2));
            this.m_armyName = FairyILRObject.Cast<GTextField>(base.GetChildAt(3));
            // Indices 4 to 10 and 12 to 14 are unbound children. The list at index 15 therefore
            // requires at least 16 children in the package item.
            this.m_avatar = FairyILRObject.Cast<GLoader>(base.GetChildAt(11));
            this.m_list = FairyILRObject.Cast<GList>(base.GetChildAt(15));
        }
    }
}
