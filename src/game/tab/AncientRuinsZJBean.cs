/*
 * Holds id, chapterName, the int lvlimit and a firstAwards list of AncientRuinsZJFirstAwardsBean,
 * which stays null after construction unless a hotfix or a caller assigns it.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class AncientRuinsZJBean
    {
        public AncientRuinsZJBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string chapterName;
        public int lvlimit;
        public List<AncientRuinsZJFirstAwardsBean> firstAwards;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
