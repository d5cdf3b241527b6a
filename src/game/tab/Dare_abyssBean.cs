/*
 * Holds id, name, layers and npc_army with two lists, costItem of Dare_abyssCostItemBean and
 * award1 of Dare_abyssAward1Bean. Its name, layers, costItem and npc_army fields overlap those of
 * CampTrialBean.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class Dare_abyssBean
    {
        public Dare_abyssBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string name;
        public int layers;
        public List<Dare_abyssCostItemBean> costItem;
        public List<Dare_abyssAward1Bean> award1;
        public int npc_army;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
