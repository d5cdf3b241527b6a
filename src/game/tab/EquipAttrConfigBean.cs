/*
 * Repeats AttrConfigBean's fields exactly: id, key, name, unit, icon, desc, diydes, prop_type and
 * prop_type2, with realtime and equation as doubles. Because it is a separate class, its instances
 * cannot be used where an AttrConfigBean is expected.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class EquipAttrConfigBean
    {
        public EquipAttrConfigBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string key;
        public string name;
        public string unit;
        public string icon;
        public double realtime;
        public string desc;
        public string diydes;
        public string prop_type;
        public string prop_type2;
        public double equation;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
