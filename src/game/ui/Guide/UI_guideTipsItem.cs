/*
 * Binds the Guide package's guideTipsItem to typed fields by child index: a name and a content
 * text, a group and a portrait loader. UI_GuideView uses one of these as its dialogue box.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Guide
{
    public class UI_guideTipsItem : GComponent
    {
        public GTextField m_name;
        public GTextField m_content;
        public GGroup m_contextGroup;
        public GLoader m_humanIcon;
        public const string URL = "ui://66010ds2nc7r6";

        public static UI_guideTipsItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_guideTipsItem>(UIPackage.CreateObject("Guide", "guideTipsItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(0));
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            // In FairyGUI a group is itself a child in the display list, so it takes index 2,
            // between the texts and the loader.
            m_contextGroup = FairyILRObject.Cast<GGroup>(GetChildAt(2));
            m_humanIcon = FairyILRObject.Cast<GLoader>(GetChildAt(3));
        }
    }
}
