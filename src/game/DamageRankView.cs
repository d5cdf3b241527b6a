/*
 * Three popup views for the monster siege screens. DamageRankView takes a
 * MonsterDamageListResponse as its open parameter and fills a cumulative-damage list and a
 * single-hit list from it. It matches each 1-based rank against the MonsterSiegeAddup and
 * MonsterSiegeSingle tables to show reward items, and it also shows the player's own two ranks.
 * DamageTipsView queues damage messages that arrive through NC.MonsterTips_Show and, on a
 * repeating timer, plays each one on an idle floating item placed at a configured damage point.
 * FinallyAttackRankView requests the kill list when it opens and renders it when the
 * S_MonsterKillList reply arrives.
 */
using com.fentavan.mvc;
using game.fairy;
using game.proto;
using game.tab;
using game.ui.Common;
using game.ui.MonsterAttackCity;
using game.protocol;
using game.constant;
using System.Collections.Generic;
using System.Linq;

namespace game
{
    public class DamageRankView : FairyBaseView<UI_DamageRankView, object, object>
    {
        public static readonly string Name = typeof(DamageRankView).FullName;

        /// <summary>
        /// Set in OnOpen. Both list renderers and InitMyInfo read it, so it must be assigned before
        /// any numItems is set.
        /// </summary>
        private MonsterDamageListResponse info;
        /// <summary>
        /// Rows of MonsterSiegeAddup in the table's value order, scanned by SumDamageRender to map
        /// a rank to a reward row.
        /// </summary>
        private List<MonsterSiegeAddupBean> tab = new List<MonsterSiegeAddupBean>();
        /// <summary>
        /// Rows of MonsterSiegeSingle in value order, scanned the same way by OnceDamageRender.
        /// </summary>
        private List<MonsterSiegeSingleBean> tab2 = new List<MonsterSiegeSingleBean>();

        public DamageRankView()
        {
            resPath = "ui/MonsterAttackCity";
            lv = MvcConst.View_Lv_3;
            layer = MvcConst.Top_Layer;
        }
        public override void Init()
        {
            MonsterAttackCityBinder.BindAll();
            InitContainer(UI_DamageRankView.CreateInstance());

            tab = TableManager.GetTable<MonsterSiegeAddupBean>("MonsterSiegeAddup").Values.ToList();
            tab2 = TableManager.GetTable<MonsterSiegeSingleBean>("MonsterSiegeSingle").Values.ToList();

            showBgMask(0.8f, 0, 0, 750, 1334);
            // Renderers are attached once, here; they are not called until InitRankView sets
            // numItems.
            InitRender();
            InitBtns();
        }
        void InitBtns()
        {
            OnClick(container.m_closeBtn.onClick, CloseView);
        }
        void CloseView(FairyGUI.EventContext context)
        {
            this.Close();
        }
        public override void OnOpen(object param)
        {
            // The open parameter must be a MonsterDamageListResponse; any other type makes this
            // cast throw.
            info = (MonsterDamageListResponse)param;
            InitRankView();
        }
        void InitRender()
        {
            container.m_sumDamageList.itemRenderer = SumDamageRender;
            container.m_onceDamageList.itemRenderer = OnceDamageRender;
        }
        void OnceDamageRender(int index, FairyGUI.GObject item)
        {
            // FairyGUI passes a 0-based index, so index + 1 is the displayed rank.
            var data = info.highestList[index];
            var view = FairyILRObject.Cast<UI_DamageRankItem>(item);
            SetItemInfo(view, data, index + 1);

            //单次伤害排名
            int id = -1;
            // Takes the first row whose inclusive range rank1..rank2 contains the rank. For
            // example, index 4 gives rank 5, which matches a row with rank1 3 and rank2 10.
            // Overlapping rows resolve to whichever comes first in the list.
            for (int i = 0; i < tab2.Count; i++)
            {
                if (index + 1 >= tab2[i].rank1 && index + 1 <= tab2[i].rank2)
                {
                    id = tab2[i].id;
                    break;
                }
            }
            // A rank outside every row still shows its name and damage, but no rewards.
            if (id == -1)
                return;

            // This local shadows the field tab and holds the single-hit reward row looked up by
            // the matched id.
            var tab = TableManager.GetMonsterSiegeSingleData(id);
            for (int i = 0; i < tab.reward.Count; i++)
            {
                var awarditem = FairyILRObject.Cast<UI_AwardItem>(view.m_awardList.AddItemFromPool());
                UICommonUtils.SetAwardItem(awarditem, tab.reward[i].itemid, tab.reward[i].num);
            }
        }

        void SumDamageRender(int index, FairyGUI.GObject item)
        {
            var data = info.sumList[index];
            var view = FairyILRObject.Cast<UI_DamageRankItem>(item);
            SetItemInfo(view, data, index + 1);

            // Same inclusive range search as OnceDamageRender, but over the cumulative table.
            int id = -1;
            for (int i = 0; i < tab.Count; i++)
            {
                if (index+1 >= tab[i].rank1 && index + 1<= tab[i].rank2)
                {
                    id = tab[i].id;
                    break;
                }
            }
            if (id == -1)
                return;

            var addupBean = TableManager.GetMonsterSiegeAddupData(id);
            for (int i = 0; i < addupBean.reward.Count; i++)
            {
                var awarditem = FairyILRObject.Cast<UI_AwardItem>(view.m_awardList.AddItemFromPool());
                UICommonUtils.SetAwardItem(awarditem, addupBean.reward[i].itemid, addupBean.reward[i].num);
            }
        }
        void SetItemInfo(UI_DamageRankItem view, MonsterDamageStruct data, int index)
        {
            // List rows always use controller page 1, while InitMyInfo picks page 0 or 1 for the
            // player's own rows.
            view.m_type.selectedIndex = 1;
            // List rows pass 999999 as the third argument. InitMyInfo instead passes rank1 of the
            // entry keyed by the table's count.
            UICommonUtils.SetRankWord(FairyILRObject.Cast<UI_RankWord>(view.m_rank), index, 999999);
            view.m_damage.text = ColorQualityUtils.SetNumUnits(data.hp);
            view.m_name.text = data.name;
        }

        void InitRankView()
        {
            // Setting numItems makes FairyGUI call the renderers, which index into these same
            // lists.
            container.m_sumDamageList.numItems = info.sumList.Count;
            container.m_onceDamageList.numItems = info.highestList.Count;
            InitMyInfo();
        }
        /// <summary>
        /// 个人累计和单次伤害相关信息
        /// </summary>
        void InitMyInfo()
        {
            GameLog.DalrovioDebug("累计排名信息：" + info.sumSort);
            GameLog.DalrovioDebug("最高排名信息：" + info.highestSort);
            //累计伤害打的大于0
            int isdam = 0;
            // Only sumDamage decides this. The result drives both own-info rows, so a player with
            // zero cumulative damage sees neither the cumulative nor the single-hit details.
            if(info.sumDamage>0)
                isdam = 1;
            container.m_mySumDamageInfo.m_type.selectedIndex = container.m_myOnceDamageInfo.m_type.selectedIndex = isdam;
            //没打，默认不显示
            if (isdam == 0)
                return;

            int pos1 = -1;
            var tab1 = TableManager.GetTable<MonsterSiegeAddupBean>("MonsterSiegeAddup");
            // Looks up the entry whose key equals the number of entries, for example key 5 in a
            // five-row table; this entry serves as the fallback reward row below.
            var addAup1 = tab1[tab1.Count];
            //累计伤害
            UICommonUtils.SetRankWord(FairyILRObject.Cast<UI_RankWord>(container.m_mySumDamageInfo.m_rank), info.sumSort, addAup1.rank1);
            container.m_mySumDamageInfo.m_damage.text = ColorQualityUtils.SetNumUnits(info.sumDamage);
            container.m_mySumDamageInfo.m_name.text = "";
           //获得累计伤害位置
            var timeList = tab1.Keys.ToList();
            // Walks the rows in key order. Reaching the fallback row records its id and keeps
            // going without a range test. Any other row whose inclusive range holds sumSort wins
            // and stops the scan. Example: with rows 1-5, row 5 as fallback, and sumSort 120
            // outside rows 1-4, pos1 ends as 5.
            for (int i = 0; i < timeList.Count; i++)
            {
                var bean = tab1[timeList[i]];
                if (bean.id == addAup1.id)
                {
                    pos1 = addAup1.id;
                }
                else
                {
                    //小于排名最低的
                    if (bean.rank1>info.sumSort || info.sumSort>bean.rank2)
                        continue;
                    pos1 = bean.id;
                    break;
                }
            }
            GameLog.DalrovioDebug("累计排名：" + pos1);
            // pos1 is a row id used here as a table key, so row ids and keys must coincide.
            var tab3 = tab1[pos1];
            for (int i = 0; i < tab3.reward.Count; i++)
            {
                var awarditem = FairyILRObject.Cast<UI_AwardItem>(container.m_mySumDamageInfo.m_awardList.AddItemFromPool());
                UICommonUtils.SetAwardItem(awarditem, tab3.reward[i].itemid, tab3.reward[i].num);
            }

            int pos2 = -1;
            var tab21 = TableManager.GetTable<MonsterSiegeSingleBean>("MonsterSiegeSingle");
            // Same count-keyed fallback lookup, this time for the single-hit table.
            var addSingle2 = tab21[tab21.Count];
            //单次伤害
            UICommonUtils.SetRankWord(FairyILRObject.Cast<UI_RankWord>(container.m_myOnceDamageInfo.m_rank), info.highestSort, addSingle2.rank1);
            container.m_myOnceDamageInfo.m_damage.text = ColorQualityUtils.SetNumUnits(info.highestDamage);
            container.m_myOnceDamageInfo.m_name.text = "";
            var timeList2 = tab21.Keys.ToList();
            for (int i = 0; i < timeList2.Count; i++)
            {
                var bean2 = tab21[timeList2[i]];
                // Unlike the cumulative loop, the fallback is recognised by reference rather than
                // by id. The selection is otherwise the same: fallback first, then range match.
                if (bean2 == addSingle2)
                {
                    pos2 = addSingle2.id;
                    continue;
                }
                if (bean2.rank1 > info.highestSort || info.highestSort > bean2.rank2)
                    continue;
                pos2 = bean2.id;
                break;
            }
            GameLog.DalrovioDebug("最高排名：" + pos2);
            var tab4 = tab21[pos2];
            for (int i = 0; i < tab4.reward.Count; i++)
            {
                var awarditem = FairyILRObject.Cast<UI_AwardItem>(container.m_myOnceDamageInfo.m_awardList.AddItemFromPool());
                UICommonUtils.SetAwardItem(awarditem, tab4.reward[i].itemid, tab4.reward[i].num);
            }
        }
    }
    public class DamageTipsView : FairyBaseView<UI_DamageTipsView, object, object>
    {
        /// <summary>
        /// Payload of NC.MonsterTips_Show: the name and damage amount shown on one floating item.
        /// </summary>
        public class Arg
        {
            public string name;
            public int damage;
        }
        public static readonly string Name = typeof(DamageTipsView).FullName;
        /// <summary>
        /// Holds one hidden item per damage point. Each is named by its index so container.GetChild
        /// can find it by that string.
        /// </summary>
        private List<UI_PlayerDamageItem> itemList;
        private MonsterSiegeBean monsterSiegeBean;
        private List<string> nameList = new List<string>();
        private System.Random rd = new System.Random();
        /// <summary>
        /// Messages wait here until ShowTips finds an idle item; Monster_Die empties the queue.
        /// </summary>
        private Queue<Arg> messages = new Queue<Arg>();

        /// <summary>
        /// Timer handle: -1 until DoLoop returns one. It is passed back to DoLoop and to
        /// ClearTimer.
        /// </summary>
        private int tick = -1;
        public DamageTipsView()
        {
            resPath = "ui/MonsterAttackCity";
            lv = MvcConst.View_Lv_3;
            layer = MvcConst.View_Layer;
        }
        public override void Init()
        {
            MonsterAttackCityBinder.BindAll();
            InitContainer(UI_DamageTipsView.CreateInstance());
            InitData();
        }
        void InitData()
        {
            monsterSiegeBean = TableManager.GetMonsterSiegeData(1);
            itemList = new List<UI_PlayerDamageItem>();
        }
        public override void OnOpen(object param)
        {
            InitTipsView();
            OnMvc(NC.MonsterTips_Show, SetDamageTips);
            OnMvc(NC.Monster_Die, ClearTips);
            // ShowTips runs on this loop at an interval of 300 and shows at most one message per
            // call.
            tick = Script.core.u3d.tick.UnityTick.timer.DoLoop(300, ShowTips, tick);
        }

        private void ClearTips(object data)
        {
            messages.Clear();
        }

        void ShowTips()
        {
            if (messages.Count <= 0)
                return;
            nameList.Clear();
            // An item counts as idle when its movie is not playing. The names collected here are
            // the index strings set in InitTipsView.
            for (int i = 0; i < itemList.Count; i++)
            {
                var item = itemList[i];
                if (!item.m_movie.playing)
                {
                    nameList.Add(item.name);
                }
            }
            if (nameList.Count <= 0)
                return;
            int ranIndex = rd.Next(nameList.Count);
            // The message leaves the queue before the null check below, so if no child matches,
            // that message is not shown.
            var data = messages.Dequeue();
            var index = nameList[ranIndex];
            // When the first draw lands on position 1, a second draw is made, and it may land on
            // position 1 again.
            if(ranIndex==1)
            {
                ranIndex = rd.Next(nameList.Count);
                index = nameList[ranIndex];
            }
            var view = FairyILRObject.Cast<UI_PlayerDamageItem>(container.GetChild(index));
            GameLog.DalrovioDebug("伤害：" + data.damage);
            GameLog.DalrovioDebug("名字：" + data.name);
            if(view==null)
            {
                GameLog.DalrovioDebug("暂时没有可以播放的item，等下一帧");
                return;
            }
            view.m_name.text = data.name;
            view.m_damageNum.text = string.Format("-{0}", data.damage);
            view.visible = true;
            // The completion callback is empty. The item stays visible and counts as idle again
            // once its movie stops.
            view.m_movie.Play(PlayComplecte);
        }
        void PlayComplecte()
        {

        }
        void SetDamageTips(object data)
        {
            GameLog.DalrovioDebug("收到数据");

            var arg = (Arg)data;
            messages.Enqueue(arg);
        }
        void InitTipsView()
        {
            //显示特效的位置
            for (int i = 0; i < monsterSiegeBean.dam_point.Count; i++)
            {
                // Each dam_point supplies the px, py position for one item.
                var tempData = monsterSiegeBean.dam_point[i];

                var damageItem = UI_PlayerDamageItem.CreateInstance();
                damageItem.name = i.ToString();
                damageItem.visible = false;
                container.AddChild(damageItem);
                damageItem.SetXY(tempData.px, tempData.py);
                itemList.Add(damageItem);
            }

        }
        public override void OnClose()
        {
            // Stops the ShowTips loop started in OnOpen.
            Script.core.u3d.tick.UnityTick.timer.ClearTimer(tick);
        }
    }
    public class FinallyAttackRankView : FairyBaseView<UI_FinallyAttackRankView, object, object>
    {
        public static readonly string Name = typeof(FinallyAttackRankView).FullName;

        private List<MonsterKillStruct> killList;
        public FinallyAttackRankView()
        {
            resPath = "ui/MonsterAttackCity";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }
        public override void Init()
        {
            MonsterAttackCityBinder.BindAll();
            InitContainer(UI_FinallyAttackRankView.CreateInstance());

            showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_closeBtn.onClick.Add(CloseView);
        }
        void CloseView(FairyGUI.EventContext context)
        {
            this.Close();
        }
        public override void OnOpen(object param)
        {
            // The list is filled only when the reply handler registered below runs.
            SocketRequests.MonsterKillList();
            onCmd(CmdConst.S_MonsterKillList, InitKillListView);
        }
        void InitKillListView(object data)
        {
            MonsterKillListResponse info = (MonsterKillListResponse)data;
            killList = info.list;
            container.m_itemList.itemRenderer = KillListRender;
            container.m_itemList.numItems = killList.Count;
        }
        void KillListRender(int index, FairyGUI.GObject item)
        {
            var view = FairyILRObject.Cast<UI_FinallyAttackRankItem>(item);
            var data = killList[index];
            // The level text receives beanId as its lv variable.
            view.m_monsterLv.SetVar("lv", data.beanId.ToString()).FlushVars();
            view.m_playerName.text = data.playerName;
            // Each kill entry carries its own reward items, which are shown as given rather than
            // looked up from a rank table.
            for (int i = 0; i < data.list.Count; i++)
            {
                UI_AwardItem awarditem = FairyILRObject.Cast<UI_AwardItem>(view.m_awardList.AddItemFromPool());

                var itemTab = TableManager.GetItemData(data.list[i].itemId);
                UICommonUtils.SetAwardItem(awarditem, data.list[i].itemId, data.list[i].itemAmount);
            }
        }
    }
}
