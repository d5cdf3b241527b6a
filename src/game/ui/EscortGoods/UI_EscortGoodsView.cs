/*
 * Escort goods view wrapper that binds a time text field and a close button by child name, once
 * base construction has built the children.
 */
namespace game.ui.EscortGoods
{
    using FairyGUI;
    using XLua;

    public class UI_EscortGoodsView : GComponent
    {
        public GTextField m_time;
        public GButton m_closeBtn;
        public const string URL = "ui://0tkh0nyiicjl0";
        [DoNotGen]
        public static UI_EscortGoodsView CreateInstance() => 
            FairyILRObject.Cast<UI_EscortGoodsView>(UIPackage.CreateObject("EscortGoods", "EscortGoodsView"));

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Names, not indices, are matched here. Children may move in the package, but they
            // must keep the names "time" and "closeBtn".
            this.m_time = FairyILRObject.Cast<GTextField>(base.GetChild("time"));
            this.m_closeBtn = FairyILRObject.Cast<GButton>(base.GetChild("closeBtn"));
        }
    }
}
