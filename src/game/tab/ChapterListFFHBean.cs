/*
 * Holds id, chapterName, the int lvlimit and pass as a string; its first three fields mirror
 * AncientRuinsZJBean's, but it has no award list.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class ChapterListFFHBean
    {
        public ChapterListFFHBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string chapterName;
        public int lvlimit;
        public string pass;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
