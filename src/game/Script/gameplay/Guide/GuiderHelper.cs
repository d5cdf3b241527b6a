/*
 * Finds a child of a FairyGUI list for the guide by its 1-based position.
 */
using FairyGUI;

namespace Game.Script.gameplay.Guide
{
    public class GuiderHelper
    {
        /// <summary>
        /// 获取 list UI中的子UI
        /// </summary>
        /// <param name="ListUI"></param>
        /// <param name="arg">第几个列表item，从1开始</param>
        /// <returns></returns>
        public static object GetListItem(GList ListUI, object arg)
        {
            // The argument is read as text and parsed; text that does not parse gives -1, and the
            // method returns null.
            var index = XString.ToInt(arg.ToString(), -1);
            if (index < 0)
            {
                return null;
            }

            // Example: arg "3" gives child index 2. A null list or an index at or past numChildren
            // also returns null.
            var childIndex = index - 1; //正式服按钮从1开始
            if (ListUI == null)
            {
                return null;
            }
            if (childIndex >= ListUI.numChildren)
            {
                return null;
            }

            return ListUI.GetChildAt(childIndex);
        }
    }
}
