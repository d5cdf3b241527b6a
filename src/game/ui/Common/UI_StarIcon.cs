/*
 * Wraps the StarIcon component: three loaders and one controller named m_isRed. CreateInstance
 * builds it from the Common package, and ConstructFromXML binds the controller and the loaders by
 * position.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_StarIcon : GComponent
    {
        public Controller m_isRed;
        public GLoader m_yellow;
        public GLoader m_red;
        public GLoader m_gray;
        public const string URL = "ui://2euksgyix7aqxzr";

        public static UI_StarIcon CreateInstance()
        {
            return FairyILRObject.Cast<UI_StarIcon>(UIPackage.CreateObject("Common", "StarIcon"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers and children are counted separately, so controller index 0 and child
            // index 0 are different objects.
            m_isRed = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // The three loaders take children 0 to 2 in order, so the package's child order must
            // keep yellow, red and gray in that sequence.
            m_yellow = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_red = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            m_gray = FairyILRObject.Cast<GLoader>(GetChildAt(2));
        }
    }
}
