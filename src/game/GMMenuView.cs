/*
 * Provides an in-game GM panel: item and hero lists built from the XQItem table fill a text field,
 * and the send button routes that text either to a client-side IGMCmd handler or to the server as
 * a game-master command tagged with the current type. Other buttons read numeric fields and call
 * SocketRequests helpers to customise heroes, equipment, trials, ruins and journeys, or open
 * sub-views. The two batch actions (equipment authentication and equipment level-up) run in two
 * phases: they first ask the server for the needed materials and set a flag, then GMCmdRespone
 * sees the flag on a successful reply, sends the per-item requests and clears it. Client commands
 * live in a static dictionary shared by all instances.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game;
using game.constant;
using game.fairy;
using game.fight;
using game.model;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.GM;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace game
{
    /// <summary>
    /// FairyGUI view whose Init builds the container and reads tables, while OnOpen reloads the
    /// lists and wires every button each time the panel opens.
    /// </summary>
    public class GMMenuView : FairyBaseView<UI_GMMenuView, object, object>
    {
        public static readonly string Name = typeof(GMMenuView).FullName;

        /// <summary>
        /// Command type sent with free-text commands; stays -1 until a list tab change or a list
        /// item click sets it to 0, 1, 4 or 5.
        /// </summary>
        private int type = -1;

        /// <summary>
        /// Every XQItem row whose type is not 4, rebuilt by InitData and replaced by a filtered
        /// copy when a search is run.
        /// </summary>
        private List<XQItemBean> propsBeans = new List<XQItemBean>();

        private List<XQItemBean> equipBeans = new List<XQItemBean>();

        /// <summary>
        /// Hero rows only (type 4 whose id equals effect_param1); GetAllHero walks this list, so
        /// after a search it grants only the matching heroes.
        /// </summary>
        private List<XQItemBean> heroBeans = new List<XQItemBean>();

        /// <summary>
        /// Set just before the material request for authentication, so the next successful GM reply
        /// runs the authentication pass.
        /// </summary>
        private bool isAutoAuthenticate;

        /// <summary>
        /// Same two-phase flag for equipment level-up: set in AtuoHeroEquip, consumed and cleared
        /// in GMCmdRespone.
        /// </summary>
        private bool isAutoHeroEquipLvUp;

        private bool isAutoHeroEquipAdvance;

        /// <summary>
        /// Ids of ExpeditionElement rows with type 7, appended in Init.
        /// </summary>
        private List<int> expeditionIdList = new List<int>();

        /// <summary>
        /// Static, so it is built once by the first instance and shared by every later one; keys
        /// are each command's GetName().
        /// </summary>
        private static Dictionary<string, IGMCmd> clientGMCmd;

        public GMMenuView()
        {
            resPath = "ui/GM";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_2;

            // Only the first construction fills the dictionary; later instances reuse it as is.
            if (clientGMCmd == null)
            {
                clientGMCmd = new Dictionary<string, IGMCmd>();
                AddGMCmd(new AutoExpeditionGM());
                AddGMCmd(new AutoPrayGM());
                AddGMCmd(new AutoAddItemGM());
            }
        }
        private static void AddGMCmd(IGMCmd gmCmd)
        {
            // Indexer assignment, so a second command with the same name replaces the first
            // instead of throwing.
            clientGMCmd[gmCmd.GetName()] = gmCmd;
        }

        public override void Init()
        {
            GMBinder.BindAll();
            InitContainer(UI_GMMenuView.CreateInstance());

            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);

            // Filters the whole ExpeditionElement table once; the list is only appended to, so a
            // second Init would add each id again.
            List<ExpeditionElementBean> list = TableManager.GetTable<ExpeditionElementBean>("ExpeditionElement").Values.ToList();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].type == 7)
                {
                    expeditionIdList.Add(list[i].id);
                }
            }
        }

        public override void OnOpen(object param)
        {
            // InitData must run before InitList because InitList sets numItems from the list
            // counts it rebuilds.
            InitData();
            InitList();

            OnClick(container.m_sendBtn.onClick, SendMsg);
            OnClick(container.m_otherModule.m_prayOneBtn.onClick, SendPrayOne);
            OnClick(container.m_otherModule.m_prayTenBtn.onClick, SendPrayTen);
            OnClick(container.m_otherModule.m_fightTenSpeed.onClick, SetFightSpeed);
            OnClick(container.m_otherModule.m_fightOneSpeed.onClick, SetFightSpeed);
            OnClick(container.m_otherModule.m_addArenaCount.onClick, AddArenaCount);
            OnClick(container.m_otherModule.m_arenaBattleBtn.onClick, ArenaBattle);
            OnClick(container.m_otherModule.m_goJounreyBtn.onClick, GoJourney);
            OnClick(container.m_otherModule.m_journeyBtn.onClick, Journey);
            OnClick(container.m_otherModule.m_heroLvUpBtn.onClick, SendHeroLvUp);
            OnClick(container.m_otherModule.m_addItemBtn.onClick, SendAddItem);
            OnClick(container.m_searchBtn.onClick, Search);
            OnClick(container.m_otherModule.m_battleDebugBtn.onClick, OnClickBattleDebugBtn);
            OnClick(container.m_otherModule.m_skipBtn.onClick, OnClickSkipBtn);

            OnClick(container.m_otherModule.m_testBtn.onClick, OnClickTestBtn); 
            OnClick(container.m_otherModule.m_test2Btn.onClick, OnClickTest2Btn);
            OnClick(container.m_otherModule.m_test3Btn.onClick, OnClickTest3Btn);

            OnClick(container.m_getAllHero.onClick, GetAllHero);
            OnClick(container.m_autoAuthenticateEquip.onClick, AutoAuthenticateEquip);
            OnClick(container.m_autoHeroEquip.onClick, AtuoHeroEquip);
            OnClick(container.m_closeGuideBtn.onClick, CloseGuide);

            OnClick(container.m_heroGmBtn.onClick, CustomHero);
            OnClick(container.m_equipGmBtn.onClick, CustomEquip);
            OnClick(container.m_trialGmBtn.onClick, CustomTrial);
            OnClick(container.m_ruinsGmBtn.onClick, CustomRuins);
            OnClick(container.m_jourenyGmBtn.onClick, CustomJourney);
            OnClick(container.m_heroSkillBtn.onClick, CustomHeroSkill);
            OnClick(container.m_CustomHeroBtn.onClick, OpenCustomHeroGm);
            OnClick(container.m_CustomEquipBtn.onClick, OpenCustomEquipGm);
            OnClick(container.m_CustomExpeditionBtn.onClick, OpenCustomExpedition);
            OnClick(container.m_chatBtn.onClick, OnClickChatBtn);

            container.m_type.onChanged.Add(RefreshList);

            // Sync the two toggles with the current static flags so reopening the panel shows the
            // live state.
            container.m_otherModule.m_battleDebugBtn.selected = FightDefine.debug;
            container.m_otherModule.m_skipBtn.selected = FightUIManager.skip;

            // Re-registered on every open, together with the response handler below that finishes
            // the two-phase batch actions.
            SetFastCmd();

            onCmd(CmdConst.S_GameMasterCommand, GMCmdRespone);
        }

        private void OnClickChatBtn(EventContext context)
        {
            // Closes the GM panel before opening the chat view, so the two do not stay open
            // together.
            Close();

            Mvc.Open(ChatView.Name,null);
        }

        private void OpenCustomExpedition(EventContext context)
        {
            Mvc.Open(GMCustomExpeditionView.Name, null);
        }

        private void OpenCustomEquipGm(EventContext context)
        {
            Mvc.Open(GMCustomEquipView.Name, null);
        }

        private void OpenCustomHeroGm(EventContext context)
        {
            Mvc.Open(GMCustomHeroView.Name, null);
        }

        /// <summary>
        /// Builds a hero-skill change: "301,302" in the child field becomes [301, 302]; an empty
        /// field gives an empty list; any non-numeric part makes Convert.ToInt32 throw before the
        /// request is sent.
        /// </summary>
        private void CustomHeroSkill(EventContext context)
        {
            int heroId = SetNum(container.m_hero_Id.asTextInput.text);
            int skillId = SetNum(container.m_skill_id.asTextInput.text);
            string childText = container.m_childSkillsText.asTextInput.text;
            List<string> strIds = new List<string>();
            if (childText != null && childText != "")
            {
                strIds = childText.Split(',').ToList();
            }
            List<int> childIds = new List<int>();
            for (int i = 0; i < strIds.Count; i++)
            {
                int id = Convert.ToInt32(strIds[i]);
                childIds.Add(id);
            }
            SocketRequests.GmChangeHeroSkill(heroId, skillId, childIds);
        }

        private void CustomJourney(EventContext context)
        {
            int journeyId = SetNum(container.m_journeyId.asTextInput.text);
            SocketRequests.GmCustomJourney(journeyId);
        }

        private void CustomRuins(EventContext context)
        {
            int ruinsId = SetNum(container.m_ruinsId.asTextInput.text);
            SocketRequests.GmCustomRuins(ruinsId);
        }

        /// <summary>
        /// Six fields are parsed as integers (blank means 0); the last field's text is passed
        /// through unparsed.
        /// </summary>
        private void CustomTrial(EventContext context)
        {
            int highNum = SetNum(container.m_highDifficulty.asTextInput.text);
            int trialNum = SetNum(container.m_trialTierNum.asTextInput.text);
            int trialcountNum = SetNum(container.m_trialcount.asTextInput.text);
            int residueNum = SetNum(container.m_trialResidueCount.asTextInput.text);
            int artifactNum = SetNum(container.m_nextArtifactId.asTextInput.text);
            int integralNum = SetNum(container.m_trialIntegral.asTextInput.text);
            string artifact = container.m_trialItemText.asTextInput.text;
            SocketRequests.GmCustomExpedition(highNum, trialNum, trialcountNum, residueNum, artifactNum, integralNum, artifact);
        }

        private void CustomEquip(EventContext context)
        {
            int equipId = SetNum(container.m_equip_id.asTextInput.text);
            // Checks the id against the equipment table first, so an unknown id shows a popup and
            // sends nothing.
            EquipBean equip = TableManager.GetEquipData(equipId);
            if (equip == null)
            {
                Mvc.Open(MessagePopupView.Name, "请输入正确的装备id");
                return;
            }
            int quality = SetNum(container.m_equip_pinzhi.asTextInput.text);
            int lv = SetNum(container.m_equip_lv.asTextInput.text);
            int starLv = SetNum(container.m_equip_starlv.asTextInput.text);
            int num = SetNum(container.m_equip_num.asTextInput.text);
            SocketRequests.GmCustomEquip(equipId, quality, lv, starLv, num);
        }

        private void CustomHero(EventContext context)
        {
            int heroId = SetNum(container.m_hero_id.asTextInput.text);
            HeroBean hero = TableManager.GetHeroData(heroId);
            // A hero must exist and also have firstGetReward set to count as valid; otherwise a
            // popup is shown and nothing is sent.
            if (hero == null || hero.firstGetReward == null)
            {
                Mvc.Open(MessagePopupView.Name, "请输入正确的英雄id");
                return;
            }
            int lv = SetNum(container.m_hero_dengji.asTextInput.text);
            int intelligence = SetNum(container.m_hero_zizhi.asTextInput.text);
            int strength = SetNum(container.m_hero_liliang.asTextInput.text);
            int spirit = SetNum(container.m_hero_jingshen.asTextInput.text);
            int physical = SetNum(container.m_hero_tizhi.asTextInput.text);
            int exp = SetNum(container.m_hero_xisui.asTextInput.text);
            int yokingNum = SetNum(container.m_hero_juexing.asTextInput.text);
            int quality = SetNum(container.m_hero_zhuansheng.asTextInput.text);
            // The order passed here differs from the order the fields are read in: level goes
            // sixth and the value read from the m_hero_xisui field goes last.
            SocketRequests.GmCustomHero(heroId, intelligence, strength, spirit, physical, lv, yokingNum, quality, exp);
        }

        /// <summary>
        /// Parses a text field: null or empty gives 0; anything else goes to Convert.ToInt32, which
        /// throws on non-numeric text or values outside the int range.
        /// </summary>
        private int SetNum(string str)
        {
            if (str == null || str == "")
            {
                return 0;
            }
            return Convert.ToInt32(str);
        }

        private void CloseGuide(EventContext context)
        {
            // Both arguments are -1 for the guidance step request.
            SocketRequests.GuidanceStep(-1, -1);
        }

        /// <summary>
        /// First phase of the batch level-up: adds up the cost of every level each equipped item
        /// can reach, skipping items whose position is 7, then asks the server for that amount of
        /// the material from intensify row 1.
        /// </summary>
        private void AtuoHeroEquip(EventContext context)
        {
            List<EquipModel> equipList = DB.HeroDB.GetUpHeroAllEquip();
            int equipCost = 0;

            for (int hid = 0; hid < equipList.Count; hid++)
            {
                EquipModel equip = equipList[hid];
                if (equip.GetPos() != 7)
                {
                    // CanLvUpCount(-1) gives the number of levels and GetLvUpCost the cost of that
                    // many; e.g. two items needing 120 and 80 make equipCost 200.
                    equipCost += equip.GetLvUpCost(equip.CanLvUpCount(-1));
                }
               
            }
            

            EquipIntensifyBean expend = TableManager.GetEquipIntensifyData(1);
            // The flag is set before the request goes out so the response handler already sees it
            // when the reply arrives.
            isAutoHeroEquipLvUp = true;
          

            // Payload "0,<material id>,<total cost>" with type 1, the same format SetPropsText
            // writes for a prop.
            SocketRequests.GameMasterCommand(string.Format("{0},{1},{2}", 0, expend.id, equipCost), 1);
        }

        
        private void OnClickTestBtn(EventContext context)
        {
            Close();
        }
        private void OnClickTest2Btn(EventContext context)
        {
            Close();
        }
        private void OnClickTest3Btn(EventContext context)
        {
            
        }
        private void GetConfig(string json)
        {
     
            container.m_otherModule.m_testContent.text += json;          
        }
       

        private void SetFastCmd()
        {
            // Registers the GM command and the two commands sent in bulk by the batch actions.
            Session.GetInstance().netWebScoket.setFastCmd(CmdConst.C_GameMasterCommand);
            Session.GetInstance().netWebScoket.setFastCmd(CmdConst.C_EquipAuthenticate);
            Session.GetInstance().netWebScoket.setFastCmd(CmdConst.C_IntensifyHeroEquip);
        }


        public override void OnClose()
        {

        }

        /// <summary>
        /// Handles every GM command reply while the view is open; nothing happens unless msg is 1,
        /// and one reply can trigger both pending batch passes.
        /// </summary>
        private void GMCmdRespone(object data)
        {
            GameMasterCommandResponse response = (GameMasterCommandResponse)data;

            GameLog.DalrovioDebug("GM返回");
            if (response.msg == 1)
            {
                if (isAutoAuthenticate)
                {
                    // Re-reads the unidentified list at reply time, so items gained between
                    // request and reply are included.
                    List<EquipModel> list = DB.EquipDB.GetNoIdentifyList(null);
                    for (int i = 0; i < list.Count; i++)
                    {
                        // One authentication request per item, each with 2 as the second argument.
                        SocketRequests.EquipAuthenticate(list[i].severData.id, 2);
                    }
                    isAutoAuthenticate = false;
                    Mvc.Open(MessagePopupView.Name, "鉴定完毕");
                }


                // This sends one upgrade request per affordable level for each equipped item, and
                // the flag is cleared so that later responses do not repeat the work.
                if (isAutoHeroEquipLvUp)
                {
                    List<EquipModel> EquipAll = DB.HeroDB.GetUpHeroAllEquip();

                    for (int hid = 0; hid < EquipAll.Count; hid++)
                    {
                        EquipModel equip = EquipAll[hid];

                        // Uses the same position-7 skip and the same CanLvUpCount(-1) as
                        // AtuoHeroEquip, so the request count matches the levels whose cost was
                        // requested.
                        if (equip.GetPos() != 7)
                        {
                            int upCount = equip.CanLvUpCount(-1);

                            for (int j = 0; j < upCount; j++)
                            {
                                SocketRequests.IntensifyHeroEquip(equip.severData.id, 0);
                            }
                        }
                    }
                    isAutoHeroEquipLvUp = false;
                }
            }
        }

        /// <summary>
        /// First phase of batch authentication: works out how many appraisal items all unidentified
        /// equipment needs, requests the shortfall, then GMCmdRespone authenticates each piece.
        /// </summary>
        private void AutoAuthenticateEquip(EventContext context)
        {
            GameLog.DalrovioDebug("自动鉴定背包所有未鉴定装备");

            List<EquipModel> equipList = DB.EquipDB.GetNoIdentifyList(null);
            if (equipList.Count <= 0)
            {
                Mvc.Open(MessagePopupView.Name, "背包中无装备可以鉴定");
                return;
            }

            // The material is the first entry of the sundry table's authenticate_expend list.
            ItemBean item = TableManager.GetItemData(TableManagerExt.GetASundryBean().authenticate_expend[0].id);

            int appraisalSum = DB.BagDB.GetAmountByTID(item.id);

            int userApp = 0;

            // Each equipment piece adds the appstore of every Appraisal row matching both its
            // stage and its item quality; if several rows match, all of them are added.
            AppraisalBean[] appraiserValues = TableManager.GetTable<AppraisalBean>("Appraisal").Values.ToArray();
            for (int i = 0; i < equipList.Count; i++)
            {
                EquipModel equip = equipList[i];

                int stage = equip.equipConfig.stage;

                for (int j = 0; j < appraiserValues.Length; j++)
                {
                    AppraisalBean appraisalBean = appraiserValues[j];

                    if (appraisalBean.stage == stage && appraisalBean.grade == equip.itemConfig.quality)
                    {
                        userApp += appraisalBean.appstore;
                    }
                }
            }
            isAutoAuthenticate = true;

            // Sends need minus stock: needing 30 with 12 in the bag requests 18; the difference is
            // sent as is, so it is zero or negative when the bag already holds enough.
            SocketRequests.GameMasterCommand(string.Format("{0},{1},{2}", 0, item.id, userApp - appraisalSum), 1);
        }
        /// <summary>
        /// 自动强化英雄
        /// </summary>
        /// <param name="context"></param>
        public void AutoHero(EventContext context)
        {
            GameLog.DalrovioDebug("自动强化所有备战英雄");
            DB.HeroDB.GetUpList();
            int level = DB.MainDB.playerInfoStruct.roleLv;
        }

        /// <summary>
        /// Sends one type-4 command per hero, giving each the maxima from its growth row.
        /// </summary>
        private void GetAllHero(EventContext context)
        {
            for (int i = 0; i < heroBeans.Count; i++)
            {
                XQItemBean XQ = heroBeans[i];
                int heroquality = TableManager.GetHeroData(XQ.id).color;
                int giveHerodId = XQ.id;

                // The growth row id is the hero's color minus 2, e.g. color 5 reads row 3.
                HeroGrowUpBean heroAttribute = TableManager.GetHeroGrowUpData(heroquality - 2);

                int giveHeroQuality = heroAttribute.qualityMax;
                int giveAddAttrNum = heroAttribute.attrMax;

                // Payload "heroId,qualityMax,attrMax,attrMax,attrMax": the same attribute maximum
                // is used for all three attribute slots.
                string str = string.Format("{0},{1},{2},{3},{4}", giveHerodId, giveHeroQuality, giveAddAttrNum, giveAddAttrNum, giveAddAttrNum);
                GameLog.DalrovioDebug("发送协议");
                SocketRequests.GameMasterCommand(str, 4);
            }

        }
        private void OnClickSkipBtn(EventContext context)
        {
            FightUIManager.skip = container.m_otherModule.m_skipBtn.selected;
        }

        private void SendAddItem(EventContext context)
        {
            // Only an exactly empty string is rejected; the text goes to the client add-item
            // command as a single argument without parsing.
            string text = container.m_otherModule.m_itemIdText.asTextInput.text;
            if (text == "")
            {
                Mvc.Open(MessagePopupView.Name, "输入为空");
                return;
            }
            // Direct dictionary lookup by the command's Name; the constructor registers it, so the
            // key is present.
            AutoAddItemGM gm = (AutoAddItemGM)clientGMCmd[AutoAddItemGM.Name];
            string[] str = new string[] { text };
            gm.Execute(str);
        }



        private void SendHeroLvUp(EventContext context)
        {
        }

        private void SendPrayOne(EventContext context)
        {
            AutoPrayGM gm = (AutoPrayGM)clientGMCmd[AutoPrayGM.Name];
            // Same handler as the ten-pull button, differing only in the "one" argument.
            string[] str = new string[] { "one" };
            gm.Execute(str);
        }
        private void SendPrayTen(EventContext context)
        {
            AutoPrayGM gm = (AutoPrayGM)clientGMCmd[AutoPrayGM.Name];
            string[] str = new string[] { "ten" };
            gm.Execute(str);
        }

        private void GoJourney(EventContext context)
        {
            // Expects two space-separated integers, e.g. "3 5" calls ChallengeJourney(3, 5, 1);
            // fewer parts or non-numeric text throws.
            string[] str = container.m_otherModule.m_journeyText.asTextInput.text.Split(' ');
            SocketRequests.ChallengeJourney(int.Parse(str[0]), int.Parse(str[1]),1);
        }

        private void Journey(EventContext context)
        {
            // The auto-journey flag is set in the shared GM data before the request goes out.
            DB.GmDB.isAutoJourney = true;
            SocketRequests.GameMasterCommand("8", 8);
        }
        private void ArenaBattle(EventContext context)
        {
            // Free-form text sent unchanged with type 6; only an empty string is rejected here.
            string text = container.m_otherModule.m_arenaInputText.asTextInput.text;
            GameLog.DalrovioDebug("发送指定数据：" + text);

            if (text == "")
            {
                Mvc.Open(MessagePopupView.Name, "输入指令错误，注意格式");
                return;
            }
            SocketRequests.GameMasterCommand(text, 6);
        }
        private void AddArenaCount(EventContext context)
        {
            SocketRequests.GameMasterCommand("7", 7);
        }

        /// <summary>
        /// Shared by both speed buttons; each button's data holds its speed, e.g. 10 gives a
        /// program speed scale of 0.1.
        /// </summary>
        private void SetFightSpeed(EventContext context)
        {
            int speed = System.Convert.ToInt32(((GObject)context.sender).data);
            GameLog.DalrovioDebug("speed:" + context.sender);
            FightDefine.programSpeedScale = 1f / speed;
            GameLog.DalrovioDebug(" FightDefine.programSpeedScale" + FightDefine.programSpeedScale);
        }

        /// <summary>
        /// Rebuilds all three lists from the full XQItem table, dropping any earlier search filter.
        /// </summary>
        private void InitData()
        {
            propsBeans.Clear();
            equipBeans.Clear();
            heroBeans.Clear();
            List<XQItemBean> XQItemBeans = TableManager.GetTable<XQItemBean>("XQItem").Values.ToList();
            for (int i = 0; i < XQItemBeans.Count; i++)
            {
                XQItemBean xQItemBean = XQItemBeans[i];
                // Type 3 rows go to the equip list and, because the check below is a separate if,
                // also into the props list through its else branch.
                if (xQItemBean.type == 3)
                {
                    equipBeans.Add(xQItemBean);
                }
                if (xQItemBean.type == 4)
                {
                    // Type 4 rows are kept only when the id equals effect_param1; other type 4
                    // rows end up in no list.
                    if (xQItemBean.id == xQItemBean.effect_param1)
                    {
                        heroBeans.Add(xQItemBean);
                    }
                }
                else
                {
                    propsBeans.Add(xQItemBean);
                }


            }
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        private void InitList()
        {
            // Both lists are virtual, so only visible rows are rendered and the renderers must
            // rebuild each row from its index.
            container.m_propList.itemRenderer = PropsRender;
            container.m_propList.SetVirtual();
            container.m_propList.numItems = propsBeans.Count;
            container.m_heroList.itemRenderer = HerosRender;
            container.m_heroList.SetVirtual();
            container.m_heroList.numItems = heroBeans.Count;
        }

        /// <summary>
        /// Runs on tab change and after a search: tab 0 resizes the prop list and sets type 0, tab
        /// 1 resizes the hero list and sets type 4; other tabs keep the current type. The input
        /// text is cleared in every case.
        /// </summary>
        private void RefreshList()
        {
            int contorlSelect = container.m_type.selectedIndex;
            if (contorlSelect == 0)
            {
                container.m_propList.numItems = propsBeans.Count;
                type = 0;
            }
            else if (contorlSelect == 1)
            {
                container.m_heroList.numItems = heroBeans.Count;
                type = 4;
            }

            container.m_inputText.asTextInput.text = "";
        }

        private void EquipsRender(int index, GObject item)
        {
            XQItemBean xQItemBean = equipBeans[index];
            UI_GmItem uI_GmItem = FairyILRObject.Cast<UI_GmItem>(item);
            uI_GmItem.m_itemName.text = "道具名字：" + xQItemBean.name;
            uI_GmItem.m_itemNum.text = "数量：" + xQItemBean.maxnum;
            // The bean is stored on the row so the click handler can read it back from
            // context.sender.
            uI_GmItem.data = xQItemBean;
            OnClick(uI_GmItem.onClick, SetEquipText);
        }

        private void SetEquipText(EventContext context)
        {
            XQItemBean xQItemBean = (XQItemBean)((GObject)context.sender).data;
            type = 5;
            // Writes "id,0" and switches the send type to 5.
            container.m_inputText.asTextInput.text = string.Format("{0},{1}", xQItemBean.id, 0);
        }

        private void HerosRender(int index, GObject item)
        {
            XQItemBean xQItemBean = heroBeans[index];
            UI_GmItem uI_GmItem = FairyILRObject.Cast<UI_GmItem>(item);
            uI_GmItem.m_itemName.text = "道具名字：" + ColorQualityUtils.GetStrByQuality(xQItemBean.quality,xQItemBean.name);
            uI_GmItem.m_itemNum.text = "数量：" + xQItemBean.maxnum;
            uI_GmItem.data = xQItemBean;
            OnClick(uI_GmItem.onClick, SetHeroText);
        }

        private void SetHeroText(EventContext context)
        {
            XQItemBean xQItemBean = (XQItemBean)((GObject)context.sender).data;
            type = 4;
            // Writes "id,0,0,0,0" with type 4, the same layout GetAllHero sends with filled-in
            // values.
            container.m_inputText.asTextInput.text = string.Format("{0},{1},{2},{3},{4}", xQItemBean.id, 0, 0, 0, 0);
        }

        private void PropsRender(int index, GObject item)
        {
            XQItemBean xQItemBean = propsBeans[index];
            UI_GmItem uI_GmItem = FairyILRObject.Cast<UI_GmItem>(item);
            uI_GmItem.m_itemName.text = "道具名字：" + ColorQualityUtils.GetStrByQuality(xQItemBean.quality,xQItemBean.name);
            uI_GmItem.m_itemNum.text = "数量：" + xQItemBean.maxnum;
            uI_GmItem.data = xQItemBean;
            OnClick(uI_GmItem.onClick, SetPropsText);
        }

        private void SetPropsText(EventContext context)
        {
            XQItemBean xQItemBean = (XQItemBean)((GObject)context.sender).data;
            type = 1;
            // Writes "0,id,maxnum" with type 1, so sending adds the item at its table maximum.
            container.m_inputText.asTextInput.text = string.Format("{0},{1},{2}", 0, xQItemBean.id, xQItemBean.maxnum);
        }

        private void OnClickBattleDebugBtn(EventContext context)
        {
            FightDefine.debug = container.m_otherModule.m_battleDebugBtn.selected;
        }

        /// <summary>
        /// Filters the list of the current tab by substring on name or id text, e.g. "10" matches
        /// ids 1001 and 2100; an empty search just restores the full lists.
        /// </summary>
        private void Search(EventContext context)
        {
            int contorlSelect = container.m_type.selectedIndex;
            string name = container.m_searchText.asTextInput.text;

            GameLog.DalrovioDebug("搜索的内容：" + name);
            if (contorlSelect == 0)
            {
                if (name == "")
                {
                    InitData();
                }
                else
                {
                    InitData();
                    List<XQItemBean> XQItems = new List<XQItemBean>();
                    for (int i = 0; i < propsBeans.Count; i++)
                    {
                        XQItemBean xQItemBean = propsBeans[i];
                        // The filter runs over the full lists rebuilt by InitData, so each search
                        // starts from the whole table rather than the earlier results.
                        if (xQItemBean.name.IndexOf(name) != -1 || xQItemBean.id.ToString().IndexOf(name) != -1)
                        {
                            XQItems.Add(xQItemBean);
                        }
                    }
                    // Only the list of the current tab is replaced; the others keep the full
                    // contents InitData just rebuilt.
                    propsBeans = XQItems;
                }
            }
            if (contorlSelect == 1)
            {
                if (name == "")
                {
                    InitData();
                }
                else
                {
                    InitData();
                    List<XQItemBean> XQItems = new List<XQItemBean>();
                    for (int i = 0; i < heroBeans.Count; i++)
                    {
                        XQItemBean xQItemBean = heroBeans[i];
                        if (xQItemBean.name.IndexOf(name) != -1 || xQItemBean.id.ToString().IndexOf(name) != -1)
                        {
                            XQItems.Add(xQItemBean);
                        }
                    }
                    heroBeans = XQItems;
                }
            }
            if (contorlSelect == 2)
            {
                if (name == "")
                {
                    InitData();
                }
                else
                {
                    InitData();
                    List<XQItemBean> XQItems = new List<XQItemBean>();
                    for (int i = 0; i < equipBeans.Count; i++)
                    {
                        XQItemBean xQItemBean = equipBeans[i];
                        if (xQItemBean.name.IndexOf(name) != -1 || xQItemBean.id.ToString().IndexOf(name) != -1)
                        {
                            XQItems.Add(xQItemBean);
                        }
                    }
                    equipBeans = XQItems;
                }
            }
            // Resizes the visible list to the filtered count and clears the input field.
            RefreshList();
        }


        /// <summary>
        /// Sends the input text: text containing "client:" runs a local command, anything else goes
        /// to the server with the current type.
        /// </summary>
        private void SendMsg(EventContext context)
        {
            string text = container.m_inputText.asTextInput.text;
            GameLog.DalrovioDebug("发送的数据:" + text);
            GameLog.DalrovioDebug("发送的type:" + this.type);

            if (string.IsNullOrEmpty(text))
            {
                Mvc.Open(MessagePopupView.Name, "文本内容为空");
                return;
            }
            if (text.IndexOf("client:", System.StringComparison.Ordinal) != -1)
            {

                // "client:name,a,b" becomes ["name","a","b"]; anything after a second colon is
                // dropped, and the whole array, name included, is passed to Execute.
                string[] str = text.Split(':')[1].Split(new char[] { ',' });
                string paramName = str[0];
                if (clientGMCmd.ContainsKey(paramName))
                {
                    clientGMCmd[paramName].Execute(str);
                }
                else
                {
                    Mvc.Open(MessagePopupView.Name, text + "没有配置对应的前端GM解析指令程序");
                }
                return;
            }
            GameLog.DalrovioDebug("str:" + text);
            // When no tab change or item click has happened yet, type is still -1 here.
            SocketRequests.GameMasterCommand(text, type);
        }
    }
}
