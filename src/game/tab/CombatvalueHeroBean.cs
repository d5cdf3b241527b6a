/*
 * Holds id and a set of per-stat values, mostly doubles, like CombatvalueEquipBean but without
 * stage or the *_ex_core fields. The exception is speed_coe, a list of
 * CombatvalueHeroSpeed_coeBean entries, each giving min, max and coe. A reader therefore has to
 * choose an entry from that list rather than read a single number.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class CombatvalueHeroBean
    {
        public CombatvalueHeroBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public double life_coe;
        public double atk_phy_coe;
        public double atk_mag_coe;
        public double def_phy_coe;
        public double def_mag_coe;
        /// <summary>
        /// Null after plain construction unless assigned; this class itself never chooses an entry
        /// from the list.
        /// </summary>
        public List<CombatvalueHeroSpeed_coeBean> speed_coe;
        public double crit_coe;
        public double crit_res_coe;
        public double atk_mul_coe;
        public double atk_back_coe;
        public double hit_coe;
        public double dodge_coe;
        public double suck_core;
        public double hurt_dec_core;
        public double angry_rec_core;
        public double hp_rec_core;
        public double ign_phydef_core;
        public double ign_magdef_core;
        public double hurt_back_core;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
