/*
 * Four ints, id, lockCount, costItemTID and costItemCount; all stay zero unless an installed XLua
 * hotfix delegate assigns them during construction.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class EquipBaptizeBean
    {
        public EquipBaptizeBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int lockCount;
        public int costItemTID;
        public int costItemCount;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
