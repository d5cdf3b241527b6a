/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace game.ui.PlayerBag
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_ItemBagView : GComponent
    {
        public Controller m_tab;
        public GButton m_equipBtn;
        public GButton m_artifactBtn;
        public GList m_itemList;
        public const string URL = "ui://wh8aofs5pw5z0";


        /// <summary>
        /// Builds the component from the PlayerBag package by item name, so that package has to be
        /// available for the lookup to succeed.
        /// </summary>
        public new static UI_ItemBagView CreateInstance()
        {
            return FairyILRObject.Cast<UI_ItemBagView>(UIPackage.CreateObject("PlayerBag", "ItemBagView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is the view's first controller. The buttons and list sit at child
            // positions 4, 6 and 14. The skipped positions are children with no bound field, so
            // inserting a child before 14 shifts the list binding.
            m_tab = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_equipBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
            m_artifactBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_itemList = FairyILRObject.Cast<GList>(GetChildAt(14));
        }
    }
}
