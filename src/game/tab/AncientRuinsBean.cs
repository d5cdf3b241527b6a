/*
 * Holds id, chapterId and armyId as ints and four strings. One of the strings,
 * checkPointSerialNum, is text rather than a number, so comparing it numerically needs parsing
 * first.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class AncientRuinsBean
    {
        public AncientRuinsBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int chapterId;
        public string checkPointSerialNum;
        public string checkPointName;
        public string bg;
        public int armyId;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
