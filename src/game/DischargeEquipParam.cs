/*
 * Holds a dialog's title, content text, an expend count and a callback; the constructor only runs
 * a hotfix delegate when one is set.
 */
namespace game
{
    using System;

    public class DischargeEquipParam
    {
        public string title;
        public string content;
        public int expendNum;
        public Action callBack;

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public DischargeEquipParam()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            hotfix?.Invoke(this);
        }
    }
}
