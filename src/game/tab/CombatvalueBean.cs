/*
 * Holds id and eight doubles: six *_coe values plus crit_mul and atk_back_mul. It is a smaller set
 * than CombatvalueEquipBean and CombatvalueHeroBean, which split atk and def into phy and mag
 * fields.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class CombatvalueBean
    {
        public CombatvalueBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public double life_coe;
        public double atk_coe;
        public double def_coe;
        public double crit_coe;
        public double dodge_coe;
        public double atk_back_coe;
        public double crit_mul;
        public double atk_back_mul;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
