/*
 * Minimal wrapper that exposes the component's first child as a loader. The base call must run
 * first because the child list is empty until it does.
 */
namespace game.ui.FightEmpty
{
    using FairyGUI;
    using XLua;

    public class UI_EmptyComponent : GComponent
    {
        public GLoader m_loader;
        public const string URL = "ui://y77a3i6iclb26";
        [DoNotGen]
        public static UI_EmptyComponent CreateInstance() => 
            FairyILRObject.Cast<UI_EmptyComponent>(UIPackage.CreateObject("FightEmpty", "EmptyComponent"));

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_loader = FairyILRObject.Cast<GLoader>(base.GetChildAt(0));
        }
    }
}
