/*
 * Extends the field set of AttrBean with the icon, diydes, prop_type and prop_type2 strings, and
 * EquipAttrConfigBean repeats this class field for field. The three types share no base class, so
 * code working with more than one of them must copy the values across by hand.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class AttrConfigBean
    {
        public AttrConfigBean()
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
