/*
 * Holds id, an int stage and twenty-four doubles, running from life_coe through the phy and mag
 * atk and def pairs, speed, crit and the *_core fields, ending with five *_ex_core fields.
 * CombatvalueHeroBean shares most of these names but has no stage or *_ex_core fields. In the hero
 * class, speed_coe is also a list and not a single number.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class CombatvalueEquipBean
    {
        public CombatvalueEquipBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int stage;
        public double life_coe;
        public double atk_phy_coe;
        public double atk_mag_coe;
        public double def_phy_coe;
        public double def_mag_coe;
        /// <summary>
        /// Here speed_coe is a single double, while CombatvalueHeroBean holds a list of ranged
        /// entries under the same name.
        /// </summary>
        public double speed_coe;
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
        /// <summary>
        /// The five *_ex_core fields from here down have no counterpart in CombatvalueHeroBean, so
        /// code converting between the two classes must skip them.
        /// </summary>
        public double hp_ex_core;
        public double atk_phy_ex_core;
        public double atk_mag_ex_core;
        public double def_phy_ex_core;
        public double def_mag_ex_core;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
