/*
 * Element type of EquipBean.basics_att_secondary, the same as EquipBasics_att_primaryBean field
 * for field but a distinct type.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class EquipBasics_att_secondaryBean
    {
        public EquipBasics_att_secondaryBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int attribute;
        public int attr_min;
        public int attr_max;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
