/*
 * Holds the id, equip_level and pos ints and three List<int> fields. Unlike in EquipBean, its
 * basics_att_primary and good_attribute_type are plain int lists rather than lists of beans.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class EqmatchingBean
    {
        public EqmatchingBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int equip_level;
        public int pos;
        public List<int> grade;
        public List<int> basics_att_primary;
        public List<int> good_attribute_type;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
