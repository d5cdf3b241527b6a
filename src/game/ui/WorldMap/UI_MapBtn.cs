/*
 * Extends GButton with two extra bindings for the MapBtn component from the WorldMap package: its
 * first controller and the loader at child 1. CreateInstance builds the button through UIPackage.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WorldMap
{
    public class UI_MapBtn : GButton
    {
        public Controller m_c_state;
        public GLoader m_img;
        public const string URL = "ui://eti03howhi8ch1";

        public static UI_MapBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_MapBtn>(UIPackage.CreateObject("WorldMap", "MapBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // GButton's own construction runs first, which creates the children and controllers
            // this method then reads.
            base.ConstructFromXML(xml);

            // m_c_state is controller 0 and m_img is child 1. Both depend on the order in the
            // layout.
            m_c_state = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_img = FairyILRObject.Cast<GLoader>(GetChildAt(1));
        }
    }
}
