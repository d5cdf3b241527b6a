/*
 * Holds id, name, damageType, pos, stage, grade and equip_level. It also has two List<double>
 * fields, IntensifyUp_coe and QualityUp_coe, and three lists of attribute beans. Every list is
 * null after plain construction, so readers must check for null before indexing or iterating.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class EquipBean
    {
        public EquipBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string name;
        public int damageType;
        public int pos;
        public int stage;
        public List<double> IntensifyUp_coe;
        public List<double> QualityUp_coe;
        public int grade;
        public int equip_level;
        public List<EquipBasics_att_primaryBean> basics_att_primary;
        public List<EquipBasics_att_secondaryBean> basics_att_secondary;
        public List<EquipGood_attribute_typeBean> good_attribute_type;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
