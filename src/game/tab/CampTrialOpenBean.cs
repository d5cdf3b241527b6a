/*
 * Holds id, name, type, icon, icon_ranking and tips, plus three List<int> fields, open, award and
 * suit, which stay null until assigned. The constructor runs the XLua hotfix delegate only when
 * that static field is set.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class CampTrialOpenBean
    {
        public CampTrialOpenBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string name;
        public int type;
        public string icon;
        public int icon_ranking;
        public List<int> open;
        public List<int> award;
        public string tips;
        public List<int> suit;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
