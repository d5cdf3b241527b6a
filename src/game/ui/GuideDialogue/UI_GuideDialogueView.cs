/*
 * Binds the GuideDialogue package's GuideDialogueView to typed fields once the base class has
 * built its children. The fields are a background, a text field, and continue and skip buttons.
 */
using FairyGUI;
using FairyGUI.Utils;
using game.ui;
using UnityEngine;

namespace game.ui.GuideDialogue
{
    public class UI_GuideDialogueView : GComponent
    {
        public GLoader m_bg;
        public GTextField m_context;
        public GButton m_continueBtn;
        public GButton m_skipBtn;
        public const string URL = "ui://389d6rxkl81q0";

        /// <summary>
        /// Builds the view from the GuideDialogue package, not Guide. It is this class only if URL
        /// has been registered with UIObjectFactory before the call.
        /// </summary>
        public static UI_GuideDialogueView CreateInstance()
        {
            return FairyILRObject.Cast<UI_GuideDialogueView>(UIPackage.CreateObject("GuideDialogue", "GuideDialogueView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_bg = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_context = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_continueBtn = FairyILRObject.Cast<GButton>(GetChildAt(2));
            m_skipBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
        }
    }
}
