/*
 * Same field layout as CampBonusBean, but its attribute list holds CampJobBonusAttributeBean, so
 * neither class can be passed where the other is expected.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class CampJobBonusBean
    {
        public CampJobBonusBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int type;
        public int camphero;
        public List<CampJobBonusAttributeBean> attribute;
        public string info;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
