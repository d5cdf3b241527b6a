/*
 * Element type of CampJobBonusBean.attribute, matching CampBonusAttributeBean field for field: an
 * int attribute and a double num.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class CampJobBonusAttributeBean
    {
        public CampJobBonusAttributeBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int attribute;
        public double num;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
