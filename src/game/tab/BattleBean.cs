/*
 * Holds seven doubles, aptitude through hurt_coefficient, and four ints: anger_max, anger_beHit,
 * anger_action and rounds_max. Arithmetic that mixes the two groups promotes the ints to double.
 * Construction only runs the XLua hotfix delegate when it is set.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class BattleBean
    {
        public BattleBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public double aptitude;
        public double ad_coefficient;
        public double dc_defense_coefficient;
        public double matk_coefficient;
        public double mdc_defense_coefficient;
        public double hp_coefficient;
        public double hurt_coefficient;
        public int anger_max;
        public int anger_beHit;
        public int anger_action;
        public int rounds_max;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
