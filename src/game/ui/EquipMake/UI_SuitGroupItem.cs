/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.EquipMake
{
    /// <summary>
    /// One suit entry: an icon component and texts for name, description and piece, bound at
    /// children 0 to 3 with no gaps.
    /// </summary>
    public class UI_SuitGroupItem : GComponent
    {
        public UI_SuitIcon m_suitIcon;
        public GTextField m_suitName;
        public GTextField m_suitDesc;
        public GTextField m_suitPiece;
        public const string URL = "ui://act1ygwkfkue1h";

        public static UI_SuitGroupItem CreateInstance()
        {
            return (UI_SuitGroupItem)UIPackage.CreateObject("EquipMake", "SuitGroupItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The nested icon must be built as UI_SuitIcon, which binds its own m_icon loader at
            // its child 0.
            m_suitIcon = (UI_SuitIcon)GetChildAt(0);
            // The three texts share one type, so if a child is inserted before index 3 the casts
            // can still pass while binding the wrong text.
            m_suitName = (GTextField)GetChildAt(1);
            m_suitDesc = (GTextField)GetChildAt(2);
            m_suitPiece = (GTextField)GetChildAt(3);
        }
    }
}
