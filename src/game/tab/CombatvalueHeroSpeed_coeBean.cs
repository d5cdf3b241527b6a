/*
 * Element type of CombatvalueHeroBean.speed_coe: int bounds min and max with a double coe; this
 * class neither checks the bounds nor searches by them.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class CombatvalueHeroSpeed_coeBean
    {
        public CombatvalueHeroSpeed_coeBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int min;
        public int max;
        public double coe;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
