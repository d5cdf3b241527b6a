/*
 * Typed wrapper for the DetailItem component of the BattleArrayCombinePopup package, exposing a
 * camp loader, an image and a text field.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArrayCombinePopup
{
    public class UI_DetailItem : GComponent
    {
        public const string URL = "ui://r6t5eg9xuv544";
 
        public static UI_DetailItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_DetailItem>(UIPackage.CreateObject("BattleArrayCombinePopup", "DetailItem"));
        }

        public GLoader m_camp;
        public GImage m_active;
        public GTextField m_content;

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is not exposed, so the three fields come from indices 1 to 3.
            m_camp = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            m_active = FairyILRObject.Cast<GImage>(GetChildAt(2));
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(3));
        }
    }
}
