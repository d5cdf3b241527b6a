/*
 * Four int fields, id, stage, grade and appstore; all are zero after construction unless the XLua
 * hotfix delegate is installed and sets them.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class AppraisalBean
    {
        public AppraisalBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int stage;
        public int grade;
        public int appstore;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
