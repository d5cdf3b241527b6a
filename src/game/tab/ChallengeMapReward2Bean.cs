/*
 * Element type of ChallengeMapBean.reward2, an id and num pair; only the XLua hotfix delegate,
 * when installed, runs at construction.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class ChallengeMapReward2Bean
    {
        public ChallengeMapReward2Bean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int num;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
