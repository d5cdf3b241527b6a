/*
 * Typed attribute row: a name, a lower and an upper progress bar, current and next value texts,
 * and a movie clip. ConstructFromXML binds the fields by child index once FairyGUI has built the
 * children, so every index must match the package's display-list order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipIntensify
{
    public class UI_AttrItem : GComponent
    {
        public GTextField m_attrName;
        public GProgressBar m_downBar;
        public GProgressBar m_upBar;
        public GTextField m_currentValue;
        public GTextField m_nextValue;
        public GMovieClip m_movie;
        public const string URL = "ui://ytczd1n0qqxr6";
        public static UI_AttrItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_AttrItem>(UIPackage.CreateObject("EquipIntensify","AttrItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_attrName = FairyILRObject.Cast<GTextField>(GetChildAt(0));
            // The two bars are children 1 and 2 and can be drawn over each other; reordering them
            // in the package swaps the fields.
            m_downBar = FairyILRObject.Cast<GProgressBar>(GetChildAt(1));
            m_upBar = FairyILRObject.Cast<GProgressBar>(GetChildAt(2));
            m_currentValue = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            // Child 4 is skipped, so the next-value text is child 5 and the movie clip is child 6.
            m_nextValue = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_movie = FairyILRObject.Cast<GMovieClip>(GetChildAt(6));
        }
    }
}
