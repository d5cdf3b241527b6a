/*
 * Gathers many unrelated settings of one entry into public fields: ints, one double, three
 * strings, a List<int> and five List fields whose element types are the small id and count beans
 * around it. Nothing here checks or links the values to each other. The constructor only passes
 * the new object to the static XLua hotfix delegate when that delegate is set, and otherwise every
 * field keeps its default of zero or null.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class ASundryBean
    {
        public ASundryBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int nickname_expend;
        /// <summary>
        /// This and the other List fields are null after plain construction, so code reading them
        /// must check for null before iterating.
        /// </summary>
        public List<ASundryAuthenticate_expendBean> authenticate_expend;
        public double battle_speed;
        public int warWand_limit;
        public int init_warWand;
        public int warWand_recover;
        public int buy_warWand;
        public int Purchases;
        public List<ASundryTicket_priceBean> ticket_price;
        public List<ASundryWarWand_priceBean> warWand_price;
        public int boss_reset;
        public List<ASundryBoss_priceBean> boss_price;
        public List<int> equip_filtrate_lv;
        public int bag;
        public int buy_bag;
        public List<ASundryBag_priceBean> Bag_price;
        public int limit;
        public int autoboss;
        public int autogo;
        public int Resettask;
        public int RanKing_Hero1;
        public int RanKing_Hero2;
        public int RanKing_Equip;
        public int RanKing_Jjc;
        public int offline_cd;
        public string gold_fight_end_time;
        public int offline_time;
        public string default_head;
        public int auto_reward;
        public string onhook_tips;
        public int talent_singel;
        public int talent_all;
        public int wings;
        public int guideleve;
        public int nmax;
        public List<ASundryInitialboxBean> initialbox;
        public int onlines;
        public int occupy;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
