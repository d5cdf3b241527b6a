/*
 * Typed wrapper over the OnLineReward package's TaskItem, with one controller and five children
 * bound by index in ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace game.ui.OnLineReward
{
    public class UI_TaskItem : GComponent 
    {
        /// <summary>
        /// This is the item's controller 0. Its selected page switches between whatever states the
        /// package defines for the item, and nothing in this class changes it.
        /// </summary>
        public Controller m_mode;
        public GTextField m_desc;
        public GList m_itemList;
        public GButton m_btn;
        public GImage m_red;
        public GTextField m_time;
        public const string URL = "ui://el7vm9qdohkf2";

        public static UI_TaskItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_TaskItem>(UIPackage.CreateObject("OnLineReward", "TaskItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_mode = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // Children 0 and 1 are skipped, so the bound children are the contiguous run from 2 to
            // 6.
            m_desc = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_itemList = FairyILRObject.Cast<GList>(GetChildAt(3));
            m_btn = FairyILRObject.Cast<GButton>(GetChildAt(4));
            m_red = FairyILRObject.Cast<GImage>(GetChildAt(5));
            m_time = FairyILRObject.Cast<GTextField>(GetChildAt(6));
        }

        public UI_TaskItem()
        {
        }
    }
}
