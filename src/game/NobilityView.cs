/*
 * Shows the nobility rank screen and lets the player step through the ranks of the Nobility table.
 * On open it loads the table, the player's rank, the claim flags and prestige progress. Every
 * refresh path runs GetAttrData, then GetAwardData, then InitNobiView, against currentNobility.
 * These paths are open, the level-up notice, the reward response, and the previous and next
 * buttons. currentNobility is the rank on screen and playertNobility the rank held. The claim
 * button sends a reward request whose response comes back through S_GetActiveReward.
 */
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui;
using game.ui.Common;
using game.ui.Nobility;
using Script.game.constant;
using System;
using System.Collections.Generic;
using System.Linq;

namespace game
{    
    public class NobilityView : FairyBaseView<UI_NobilityView, object, game.module.nobility.NobilityModule>
    {
        public static readonly string Name = typeof(NobilityView).FullName;

        /// <summary>
        /// Rank the player holds. InitNobiView compares it with currentNobility to pick the button
        /// behaviour and the m_isCurrent state.
        /// </summary>
        private NobilityBean playertNobility; //玩家当前爵位数据

        /// <summary>
        /// Rank on screen. The previous and next buttons change it, and the builders and renderers
        /// all read it.
        /// </summary>
        private NobilityBean currentNobility; //当前显示爵位数据

        /// <summary>
        /// Keyed by rank id. Keys order is taken as rank order: the first key is the lowest rank
        /// and the last the highest.
        /// </summary>
        private Dictionary<int, NobilityBean> noboilityTable; //爵位表数据

        /// <summary>
        /// Filled by GetAwardData with each non-empty privilege line, in row order.
        /// </summary>
        private Queue<string> privilegeQueue; //特权数据队列

        private List<AttrStr> allAttrStrs; //属性数据

        /// <summary>
        /// GetAwardData reads key i+1 for every i below Count, so keys must run without gaps from
        /// 1.
        /// </summary>
        private Dictionary<int, NobilitytextBean> _nobilitytextTable; //旁白数据

        /// <summary>
        /// Left column of the attribute rows, holding attributes at even indices.
        /// </summary>
        private string[] leftAttrStr;

        /// <summary>
        /// Right column of the attribute rows, holding attributes at odd indices.
        /// </summary>
        private string[] rigthAttrStr;

        /// <summary>
        /// Claim flag per rank id. After InitPlayerNobiData it is the same dictionary object as
        /// DB.MainDB.nobilityDrawDic.
        /// </summary>
        private Dictionary<int, bool> _nobilityDrawDic; //个爵位领取状态

        /// <summary>
        /// Prestige beyond the summed city_level of all ranks up to and including the player's
        /// rank.
        /// </summary>
        private int currentProgress; //当前玩家复兴度

        /// <summary>
        /// city_level of the rank after the player's, or the whole cumulative sum when the player
        /// holds the last rank.
        /// </summary>
        private int maxProgress; //最大玩家当前复兴度

        /// <summary>
        /// Collections are created here so the builders can clear them before the first open.
        /// </summary>
        public NobilityView()
        {
            privilegeQueue = new Queue<string>();
            allAttrStrs = new List<AttrStr>();
            _nobilitytextTable = new Dictionary<int, NobilitytextBean>();
            _nobilityDrawDic = new Dictionary<int, bool>();
            resPath = "ui/Nobility";
            this.lv = MvcConst.View_Lv_1;
        }

        public override void Init()
        {
            NobilityBinder.BindAll();
            InitContainer(UI_NobilityView.CreateInstance());

            // The reward response and the level-up notice both lead to a full rebuild of the
            // screen.
            onCmd(CmdConst.S_GetActiveReward, S_GetActiveReward);
            OnMvc(NC.Nobility_LevelUp,Nobility_LevelUp);

            // Click handlers are added once here, not on each open.
            BtnOnClick();
        }

        public override void OnOpen(object param)
        {
            container.m_payBtn.visible = DB.PayDB.isOpenPay;
            container.m_monthCardBtn.visible = DB.PayDB.isOpenPay;
            InitPlayerNobiData();
        }

        /// <summary>
        /// Only the held rank is reloaded. The rank on screen and the progress values stay as they
        /// were.
        /// </summary>
        private void Nobility_LevelUp(object data)
        {
            playertNobility = TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId);
            GetAttrData();
            GetAwardData();
            InitNobiView();
        }

        /// <summary>
        /// 初始化链表数据
        /// </summary>
        private void InitPlayerNobiData()
        {
            PlayerInfoStruct playerNobiInfo = DB.MainDB.playerInfoStruct;
            noboilityTable = TableManager.GetTable<NobilityBean>("Nobility");

            // Looks up the row for the player's rank id in the same table.
            playertNobility = TableManager.getData<NobilityBean>("Nobility", playerNobiInfo.nobilityId);

            _nobilityDrawDic = DB.MainDB.nobilityDrawDic;

            // The screen opens on the player's own rank.
            currentNobility = playertNobility;

            currentProgress = 0;
            // Walks the keys in order, adding city_level up to the player's rank. Example: ranks
            // 1–4 have city_level 0, 100, 200, 300 and the player holds rank 2. The sum stops at
            // 100 and maxProgress becomes 200, from rank 3. If the player's id is missing, every
            // rank is added and maxProgress keeps its earlier value.
            List<int> nobiKeyList = noboilityTable.Keys.ToList();
            for (int i = 0; i < nobiKeyList.Count; i++)
            {
                currentProgress += noboilityTable[nobiKeyList[i]].city_level;
                if (noboilityTable[nobiKeyList[i]].nobility_id == playertNobility.nobility_id)
                {
                    if (i < (nobiKeyList.Count - 1))
                    {
                        maxProgress = noboilityTable[nobiKeyList[i + 1]].city_level;
                        break;
                    }
                    else
                    {
                        maxProgress = currentProgress;
                        break;
                    }
                }
            }
            // Continuing the example, 150 prestige gives 150 − 100 = 50, so the bar reads 50/200.
            currentProgress = DB.MainDB.playerInfoStruct.prestige - currentProgress;

            SetMonthCardRedPoint();

            GetAttrData();
            GetAwardData();
            InitNobiView();
        }

        /// <summary>
        /// 设置爵位月卡红点
        /// </summary>
        private void SetMonthCardRedPoint()
        {
            DateTime time = DateTime.Now;
            time = time.ToUniversalTime();
            // Current UTC time as milliseconds since 1970-01-01; ticks are 100 ns, so dividing by
            // 10000 gives ms.
            var ticks = (time.Ticks - DateTime.Parse("1970-01-01").Ticks) / 10000;

            var playerInfoStruct = DB.MainDB.playerInfoStruct;
            var configStruct = DB.MainDB.configStruct;

            // The dot shows when a held month card has getRewardTime03 at or before now, or a held
            // week card has getRewardTime04 at or before now.
            if ((playerInfoStruct.monthCard > 0 && configStruct.getRewardTime03 <= ticks) ||
                 (playerInfoStruct.weekCard > 0 && configStruct.getRewardTime04 <= ticks))
            {
                container.m_monthCardRed.visible = true;
            }
            else
            {
                container.m_monthCardRed.visible = false;
            }
        }

        /// <summary>
        /// 领取爵位活动奖励
        /// </summary>
        /// <param name="data"></param>
        private void S_GetActiveReward(object data)
        {
            GetActiveRewardResponse response = (GetActiveRewardResponse)data;

            // InitNobiView compares this stored time with now to decide whether the player's own
            // rank can be claimed again.
            DB.MainDB.configStruct.getRewardTime02 = response.time;

            if (!DB.MainDB.IsDrawNobility(currentNobility.nobility_id))
            {
                // Marks the rank on screen as claimed, not the held rank.
                DB.MainDB.SetDrawNobility(this.currentNobility.nobility_id,true);
            }
            // Rebuilds the shared red-dot state, then redraws the screen in the usual build order.
            DB.MainDB.SetNobilityRedPoint();
            GetAttrData();
            GetAwardData();
            InitNobiView();
        }

        /// <summary>
        /// 获取特权数据
        /// </summary>
        private void GetAwardData()
        {
            // Clears the queue and the text so this rank's lines replace the previous rank's.
            privilegeQueue.Clear();
            container.m_privilegeInfoText.m_content.text = "";
            _nobilitytextTable = TableManager.GetTable<NobilitytextBean>("Nobilitytext");

            List<int> key = noboilityTable.Keys.ToList();

            // Each of the five loops finds the first rank, in key order, that unlocks one feature.
            // That rank's line is later drawn in red. A value stays 0 when no rank unlocks the
            // feature.
            int BOSSID = 0, trueFighte = 0, offlineReward = 0, bagFill = 0, encourageID = 0;
            for (int i = 0; i < key.Count; i++)
            {
                if (noboilityTable[key[i]].trusteeship[0].num1 > 0)
                {
                    BOSSID = noboilityTable[key[i]].nobility_id;
                    break;
                }
            }
            for (int i = 0; i < key.Count; i++)
            {
                // A boss time factor below 1 counts as unlocked; row 7 shows the cut it gives.
                if (noboilityTable[key[i]].Bosstimeper < 1)
                {
                    trueFighte = noboilityTable[key[i]].nobility_id;
                    break;
                }
            }
            for (int i = 0; i < key.Count; i++)
            {
                if (noboilityTable[key[i]].offlinerev[0].num1 > 0)
                {
                    offlineReward = noboilityTable[key[i]].nobility_id;
                    break;
                }
            }
            for (int i = 0; i < key.Count; i++)
            {
                if (noboilityTable[key[i]].bagfull > 0)
                {
                    bagFill = noboilityTable[key[i]].nobility_id;
                    break;
                }
            }
            for (int i = 0; i < key.Count; i++)
            {
                if (noboilityTable[key[i]].worship[0].num2 > 0)
                {
                    encourageID = noboilityTable[key[i]].nobility_id;
                    break;
                }
            }
            // One slot per text row. Row i uses key i+1, has its {str0}/{str1} placeholders filled
            // from the rank on screen, and is dropped from the queue when left empty.
            string[] privilegeStr = new string[_nobilitytextTable.Count];

            for (int i = 0; i < privilegeStr.Length; i++)
            {
                privilegeStr[i] = "";

                if (_nobilitytextTable[i + 1].Nobilitytext != null)
                {
                    privilegeStr[i] = _nobilitytextTable[i + 1].Nobilitytext;
                }
                if ((_nobilitytextTable[i + 1].Nobilitytext != "" || _nobilitytextTable[i + 1].Nobilitytext != null))
                {
                    if ((i + 1) == 1)
                    {
                        string awardNumStr = "";
                        // Joins the rewards with "、". Most items read name×count with the count in
                        // red; type 1 items put the red count before the name.
                        for (int j = 0; j < currentNobility.reward.Count; j++)
                        {
                            ItemBean goodItemData = TableManager.GetItemData(currentNobility.reward[j].id);
                            if (j > 0)
                            {
                                awardNumStr += "、";
                            }
                            if (goodItemData.type != 1)
                            {
                                awardNumStr += string.Format("{0}×[color=#FF0000]{1}[/color]", goodItemData.name, currentNobility.reward[j].num);
                            }
                            else
                            {
                                awardNumStr += string.Format("[color=#FF0000]{0}[/color]{1}", currentNobility.reward[j].num, goodItemData.name);
                            }

                        }
                        privilegeStr[i] = privilegeStr[i].Replace("{str0}", awardNumStr);
                    }
                    else if ((i + 1) == 2)
                    {
                        // Row 2 is blanked when the rank grants no energy.
                        if (currentNobility.energy != 0)
                        {
                            privilegeStr[i] = privilegeStr[i].Replace("{str0}", currentNobility.energy.ToString());
                        }
                        else
                        {
                            privilegeStr[i] = "";
                        }
                    }
                    else if ((i + 1) == 3)
                    {
                        // Row 3 shows the two maptrans numbers and is blanked when the first is 0.
                        if (currentNobility.maptrans[0].num1 == 0)
                        {
                            privilegeStr[i] = "";
                        }
                        else
                        {
                            privilegeStr[i] = privilegeStr[i].Replace("{str0}", currentNobility.maptrans[0].num1.ToString());
                            privilegeStr[i] = privilegeStr[i].Replace("{str1}", currentNobility.maptrans[0].num2.ToString());
                        }
                    }
                    else if ((i + 1) == 4)
                    {
                        // Row 4 is blanked when trusteeship is 0. At the first unlocking rank the
                        // row becomes the template text in red, with no placeholder filled.
                        if (currentNobility.trusteeship[0].num1 == 0)
                        {
                            privilegeStr[i] = "";
                        }
                        if (currentNobility.nobility_id == BOSSID)
                        {
                            privilegeStr[i] = string.Format("[color=#FF0000]{0}[/color]", _nobilitytextTable[i + 1].Nobilitytext);
                        }
                    }
                    else if ((i + 1) == 5)
                    {
                        // Row 5 puts "会" into the template. At the first unlocking rank both the
                        // line and the word are red.
                        if (currentNobility.offlinerev[0].num1 == 0)
                        {
                            privilegeStr[i] = "";
                        }
                        else if (currentNobility.nobility_id == offlineReward)
                        {
                            privilegeStr[i] = string.Format("[color=#FF0000]{0}[/color]", _nobilitytextTable[i + 1].Nobilitytext);
                            privilegeStr[i] = privilegeStr[i].Replace("{str0}", "[color=#FF0000]会[/color]");
                        }
                        else
                        {
                            privilegeStr[i] = privilegeStr[i].Replace("{str0}", "会");
                        }
                    }
                    else if ((i + 1) == 6)
                    {
                        // Row 6 uses the same pattern as row 5, but the word stays uncoloured even
                        // at the first unlocking rank.
                        if (currentNobility.bagfull == 0)
                        {
                            privilegeStr[i] = "";
                        }
                        else if (currentNobility.nobility_id == bagFill)
                        {
                            privilegeStr[i] = string.Format("[color=#FF0000]{0}[/color]", _nobilitytextTable[i + 1].Nobilitytext);

                            privilegeStr[i] = privilegeStr[i].Replace("{str0}", "会");
                        }
                        else
                        {
                            privilegeStr[i] = privilegeStr[i].Replace("{str0}", "会");
                        }

                    }
                    else if ((i + 1) == 7)
                    {
                        // A factor of 1 means no cut, so the row is hidden.
                        if (currentNobility.Bosstimeper == 1)
                        {
                            privilegeStr[i] = "";
                        }
                        else
                        {
                            // Example: Bosstimeper 0.75 gives (1 − 0.75) × 100 = "25%".
                            string str = ((1 - currentNobility.Bosstimeper) * 100) + "%";
                            if (currentNobility.nobility_id == trueFighte)
                            {
                                privilegeStr[i] = string.Format("[color=#FF0000]{0}[/color]", _nobilitytextTable[i + 1].Nobilitytext);
                                privilegeStr[i] = privilegeStr[i].Replace("{str0}", str);
                            }
                            else
                            {
                                privilegeStr[i] = privilegeStr[i].Replace("{str0}", str);
                            }
                        }
                    }
                    else if ((i + 1) == 8)
                    {
                        // Rows 8 to 10 each show one numeric field and are blanked when it is 0.
                        if (currentNobility.leveres != 0)
                        {
                            privilegeStr[i] = privilegeStr[i].Replace("{str0}", currentNobility.leveres.ToString());
                        }
                        else
                        {
                            privilegeStr[i] = "";
                        }
                    }
                    else if ((i + 1) == 9)
                    {
                        if (currentNobility.fragshopres != 0)
                        {
                            privilegeStr[i] = privilegeStr[i].Replace("{str0}", currentNobility.fragshopres.ToString());
                        }
                        else
                        {
                            privilegeStr[i] = "";
                        }
                    }
                    else if ((i + 1) == 10)
                    {
                        if (currentNobility.arwandres != 0)
                        {
                            privilegeStr[i] = privilegeStr[i].Replace("{str0}", currentNobility.arwandres.ToString());
                        }
                        else
                        {
                            privilegeStr[i] = "";
                        }
                    }
                    else if ((i + 1) == 11)
                    {
                        // The first rank that unlocks worship is checked before the zero test, so
                        // that rank always gets the red line with its num2.
                        if (currentNobility.nobility_id == encourageID)
                        {
                            privilegeStr[i] = string.Format("[color=#FF0000]{0}[/color]", _nobilitytextTable[i + 1].Nobilitytext);
                            privilegeStr[i] = privilegeStr[i].Replace("{str0}", currentNobility.worship[0].num2 + "");
                        }
                        else if (currentNobility.worship[0].num2 == 0)
                        {
                            privilegeStr[i] = "";
                        }
                        else
                        {
                            privilegeStr[i] = privilegeStr[i].Replace("{str0}", currentNobility.worship[0].num2 + "");
                        }
                    }
                }
            }

            //添加一直特权到队列
            for (int i = 0; i < privilegeStr.Length; i++)
            {
                // Only non-empty rows are queued, keeping their row order.
                if (privilegeStr[i] != "")
                {
                    privilegeQueue.Enqueue(privilegeStr[i]);
                }
            }
        }

        /// <summary>
        /// 获取属性数据
        /// </summary>
        private void GetAttrData()
        {

            // Rebuilt on each rank change; the list count drives m_propertyStrList.
            allAttrStrs.Clear();
            
            List<int> key = noboilityTable.Keys.ToList();
            // The first key, the lowest rank, gets a single "无" row instead of attributes.
            if (currentNobility.nobility_id > key[0])// 玩家爵位大于最低爵位
            {
                // Both columns hold (Count + 1) / 2 slots. With 5 attributes each gets 3; indices
                // 0, 2, 4 fill left slots 0–2 and indices 1, 3 fill right slots 0–1.
                leftAttrStr = new string[(currentNobility.attribute.Count + 1) / 2];
                rigthAttrStr = new string[(currentNobility.attribute.Count + 1) / 2];

                for (int i = 0; i < currentNobility.attribute.Count; i++)
                {
                    AttrBean attrData = TableManager.GetAttrData(currentNobility.attribute[i].id);

                    string leftStr = "";
                    string rightStr = "";
                    if (i % 2 == 0)
                    {
                        leftStr = attrData.name + "：" + currentNobility.attribute[i].num;
                        // Values below 1 are shown as percentages, e.g. 0.5 becomes "50%".
                        if (currentNobility.attribute[i].num < 1)
                        {
                            leftStr = attrData.name + "：" + currentNobility.attribute[i].num * 100 + "%";
                        }
                        leftAttrStr[i / 2] = leftStr;
                    }
                    else
                    {
                        rightStr = attrData.name + "：" + currentNobility.attribute[i].num;
                        if (currentNobility.attribute[i].num < 1)
                        {
                            rightStr = attrData.name + "：" + currentNobility.attribute[i].num * 100 + "%";
                        }
                        rigthAttrStr[(i - 1) / 2] = rightStr;
                    }
                }
                if (leftAttrStr.Length != (rigthAttrStr.Length))
                {
                    rigthAttrStr[leftAttrStr.Length - 1] = "";
                }

                
                // Row i pairs left slot i with right slot i.
                for (int i = 0; i < leftAttrStr.Length; i++)
                {
                    AttrStr attrStr = new AttrStr();
                    attrStr.leftStr = leftAttrStr[i];
                    attrStr.rightStr = rigthAttrStr[i];
                    allAttrStrs.Add(attrStr);
                }
               
            }
            else
            {
                AttrStr attrStr = new AttrStr();
                attrStr.leftStr = "无";
                allAttrStrs.Add(attrStr);
            }

        }


        /// <summary>
        /// 刷新爵位界面
        /// </summary>
        private void InitNobiView()
        {

            List<int> key = noboilityTable.Keys.ToList();

            // Smallest and largest rank ids are taken from the ends of the key order.
            int maxKey = key[key.Count - 1];
            int minKey = key[0];

            DateTime time = DateTime.Now;
            time = time.ToUniversalTime();
            // Same UTC millisecond timestamp as in SetMonthCardRedPoint, compared below with
            // getRewardTime02.
            var ticks = (time.Ticks - DateTime.Parse("1970-01-01").Ticks) / 10000;

            container.m_perrageIcon.url = UICommonUtils.GetNobiUrl(currentNobility.icon);
            container.m_nobiName.text = container.m_nobiNameMax.text = currentNobility.nobility_name;

            container.m_prestigeProgressBar.max = maxProgress;
            container.m_prestigeProgressBar.value = currentProgress;
            container.m_prestigeProgressText.text = currentProgress + "/" + maxProgress;
            // With the 50/200 example, the tip asks for 150 more.
            container.m_levelUpTipsText.text = "再获得" + (maxProgress - currentProgress) + "复兴度可晋升下一等级";

            container.m_propertyStrList.itemRenderer = StrRenderer;
            container.m_propertyStrList.numItems = allAttrStrs.Count;

            // A first reward id of 0 marks a rank with no rewards: the no-reward text shows and
            // the list is emptied.
            if (currentNobility.reward[0].id != 0)
            {
                container.m_noHaveText.visible = false;
                container.m_awardList.itemRenderer = AwardRenderer;
                container.m_awardList.numItems = currentNobility.reward.Count;
            }
            else
            {
                container.m_noHaveText.visible = true;
                container.m_awardList.numItems = 0;
            }
            // This overwrites the privilege text area with the rank's three description fields.
            container.m_privilegeInfoText.m_content.text = currentNobility.nobility_txt1 + "\n" + currentNobility.nobility_txt2 + "\n" + currentNobility.nobility_txt3;

            // m_isMax is 0 at the lowest rank, 2 at the highest and 1 between. With a single rank,
            // the lowest-rank check wins.
            if (currentNobility.nobility_id == minKey)
            {
                container.m_isMax.selectedIndex = 0;
            }
            else if (currentNobility.nobility_id == maxKey)
            {
                container.m_isMax.selectedIndex = 2;
            }
            else
            {
                container.m_isMax.selectedIndex = 1;
            }

            // m_isCurrent is 1 for the held rank, 0 below it and 2 above it.
            if (currentNobility.nobility_id == playertNobility.nobility_id)
            {
                container.m_isCurrent.selectedIndex = 1;
            }
            else if (currentNobility.nobility_id < (playertNobility.nobility_id))
            {
                container.m_isCurrent.selectedIndex = 0;
            }
            else
            {
                container.m_isCurrent.selectedIndex = 2;
            }

            // For other ranks the button shows only when IsGetInNobility is true, and it is greyed
            // once the rank is claimed. When the first reward id is 0 neither branch runs, so the
            // button keeps its previous look.
            if (currentNobility.nobility_id != playertNobility.nobility_id)
            {
                if (DB.MainDB.IsGetInNobility(currentNobility.nobility_id))
                {
                    container.m_getBtn.visible = true;

                    if (DB.MainDB.IsDrawNobility(currentNobility.nobility_id) && currentNobility.reward[0].id != 0)
                    {
                        container.m_nobiRedPoint.visible = false;
                        container.m_getBtn.grayed = true;
                        container.m_getBtn.touchable = false;
                        container.m_getBtn.text = "已领取";
                    }
                    else if (!DB.MainDB.IsDrawNobility(currentNobility.nobility_id) && currentNobility.reward[0].id != 0)
                    {
                        container.m_nobiRedPoint.visible = true;
                        container.m_getBtn.grayed = false;
                        container.m_getBtn.touchable = true;
                        container.m_getBtn.text = "领取";
                    }
                }
                else
                {
                    container.m_nobiRedPoint.visible = false;
                    container.m_getBtn.visible = false;
                }
            }
            else
            {
                container.m_getBtn.visible = true;
                // For the held rank, reaching getRewardTime02 makes it claimable whatever the
                // claim flag says. Otherwise the flag decides, and the dictionary must contain the
                // held rank id or the indexer throws.
                if (ticks >= DB.MainDB.configStruct.getRewardTime02)
                {
                    container.m_nobiRedPoint.visible = true;
                    container.m_getBtn.grayed = false;
                    container.m_getBtn.touchable = true;
                    container.m_getBtn.text = "领取";
                }
                else
                {
                    container.m_nobiRedPoint.visible = !_nobilityDrawDic[currentNobility.nobility_id];
                    container.m_getBtn.grayed = _nobilityDrawDic[currentNobility.nobility_id];
                    container.m_getBtn.touchable = !_nobilityDrawDic[currentNobility.nobility_id];
                    if (_nobilityDrawDic[currentNobility.nobility_id])
                    {
                        container.m_getBtn.text = "已领取";
                    }
                    else
                    {
                        container.m_getBtn.text = "领取";
                    }
                }
            }

            // At the highest rank the progress bar and tip are hidden and the max marker is shown.
            if ((currentNobility.nobility_id) == maxKey)
            {
                container.m_levelUpTipsText.visible = false;
                container.m_prestigeProgressBar.visible = false;
                container.m_maxImg.visible = true;
                container.m_maxText.visible = true;
            }
            else
            {
                container.m_levelUpTipsText.visible = true;
                container.m_prestigeProgressBar.visible = true;
                container.m_maxImg.visible = false;
                container.m_maxText.visible = false;
            }
            container.m_frontRedPoint.visible = false;
            container.m_BackRedPoint.visible = false;
            // The front dot marks an unclaimed rank below the one on screen, the back dot an
            // unclaimed rank above it. The back dot is only checked for ranks in the dictionary
            // other than the held one.
            var keyList = _nobilityDrawDic.Keys.ToList();
            if (!_nobilityDrawDic.ContainsKey(currentNobility.nobility_id))
            {
                for (int i = 0; i < keyList.Count; i++)
                {
                    if (keyList[i] < currentNobility.nobility_id && !_nobilityDrawDic[keyList[i]])
                    {
                        container.m_frontRedPoint.visible = true;
                    }
                }
            }
            else if (currentNobility.nobility_id == playertNobility.nobility_id)
            {
                container.m_BackRedPoint.visible = false;
                for (int i = 0; i < keyList.Count; i++)
                {
                    if (keyList[i] < currentNobility.nobility_id && !_nobilityDrawDic[keyList[i]])
                    {
                        container.m_frontRedPoint.visible = true;
                        break;
                    }
                }
            }
            else 
            {
                for (int i = 0; i < keyList.Count; i++)
                {
                    if (keyList[i] < currentNobility.nobility_id && !_nobilityDrawDic[keyList[i]])
                    {
                        container.m_frontRedPoint.visible = true;
                        break;
                    }
                }
                for (int i = 0; i < keyList.Count; i++)
                {
                    if (keyList[i] > currentNobility.nobility_id && !_nobilityDrawDic[keyList[i]])
                    {
                        container.m_BackRedPoint.visible = true;
                        break;
                    }
                }
            }


            // The combined dot shows when any of the three dots shows.
            container.m_nobiRed.visible = (container.m_nobiRedPoint.visible ||
                                          container.m_frontRedPoint.visible ||
                                          container.m_BackRedPoint.visible);
            
        }

        /// <summary>
        /// 固定爵位奖励
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void AwardRenderer(int index, GObject item)
        {

            // index runs up to reward.Count, set as numItems in InitNobiView.
            NobilityRewardBean nobiRewardInfo = currentNobility.reward[index];

            UI_RewardItem infoitem = FairyILRObject.Cast<UI_RewardItem>(item);

            var newItemModel = new NewItemModel().SetItemLocalData(nobiRewardInfo.id, nobiRewardInfo.num, "");

            UICommonUtils.SetRewardItem(infoitem, newItemModel, true);
        }

        /// <summary>
        /// 设置属性
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void StrRenderer(int index, GObject item)
        {
            // index runs over allAttrStrs as built by GetAttrData.
            AttrStr strBean = allAttrStrs[index];
            UI_propertInfoText infoitem = FairyILRObject.Cast<UI_propertInfoText>(item);

            infoitem.m_content0.text = strBean.leftStr;
            infoitem.m_content1.text = strBean.rightStr;

        }

        /// <summary>
        /// 页面子控件交互事件
        /// </summary>
        private void BtnOnClick()
        {
            
            container.m_getBtn.onClick.Add(GetAward);
            container.m_nextPerrageBtn.onClick.Add(NextNobility);
            container.m_lastPerrageBtn.onClick.Add(LastNobility);
            container.m_prestigeBtn.onClick.Add(OpenPrestigeView);
            container.m_returnBtn.onClick.Add(CloseViwe);
            container.m_payBtn.onClick.Add(OpenPayView);
            container.m_monthCardBtn.onClick.Add(OpenMonthCardView);
        }

        /// <summary>
        /// 打开爵位月卡界面
        /// </summary>
        /// <param name="context"></param>
        private void OpenMonthCardView(EventContext context)
        {
            Mvc.Open(game.MonthCardView.Name,null);
        }
        /// <summary>
        /// 打开充值界面
        /// </summary>
        /// <param name="context"></param>
        private void OpenPayView(EventContext context)
        {
            Mvc.Open(game.PayView.Name, null);
        }
        private void OpenPrestigeView(EventContext context)
        {

        }
        private void LastNobility(EventContext context)
        {      
            // Steps to id − 1, so rank ids are taken as consecutive. The rebuild follows the same
            // order as the other refresh paths.
            int id = currentNobility.nobility_id - 1;
            currentNobility = TableManager.GetNobilityData(id);
            GetAttrData();
            GetAwardData();
            InitNobiView();
            // Scrolls the privilege text back to the top after the rank changes.
            container.m_privilegeInfoText.scrollPane.ScrollTop();
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="context"></param>
        private void CloseViwe(EventContext context)
        {
            Close();

            // Closing this screen always opens WorldView.
            Mvc.Open(game.WorldView.Name, null);
        }
        /// <summary>
        /// 领取爵位奖励
        /// </summary>
        private void GetAward()
        {

            DotManager.PlayerDot(DotConst.Governmentaffairshall_Knighthood_getBtn);
            bool isFull = false;
            // Reads the rank's rewards again from the table by the id on screen.
            NobilityBean currentNobi = TableManager.GetNobilityData(currentNobility.nobility_id);

            for (int i = 0; i < currentNobi.reward.Count; i++)
            {
                // If any reward item would not fit, a bag-full message shows and no request is
                // sent.
                if (BagHelper.IsFullByTid(currentNobi.reward[i].id))
                {
                    isFull = true;
                    break;
                }
            }

            if (isFull)
            {
                Mvc.Open(game.MessagePopupView.Name, "背包已满，请先清理背包。");
                return;
            }
            else
            {
                // The response arrives in S_GetActiveReward, which stores the claim and redraws.
                SocketRequests.GetActiveReward(currentNobility.nobility_id, 2);
            }


        }
        private void NextNobility()
        {
            // Steps to id + 1 and rebuilds exactly as LastNobility does.
            int id = currentNobility.nobility_id + 1;
            currentNobility = TableManager.GetNobilityData(id);
            GetAttrData();
            GetAwardData();
            InitNobiView();
            container.m_privilegeInfoText.scrollPane.ScrollTop();
        }
    }
    /// <summary>
    /// One row of the attribute list: left and right column text.
    /// </summary>
    class AttrStr
    {
        public string leftStr;
        public string rightStr;
    }
}
