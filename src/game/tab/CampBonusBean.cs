/*
 * Holds the id, type and camphero ints, an info string and an attribute list of
 * CampBonusAttributeBean. CampJobBonusBean has the identical shape but its own element type.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class CampBonusBean
    {
        public CampBonusBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int type;
        public int camphero;
        public List<CampBonusAttributeBean> attribute;
        public string info;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
