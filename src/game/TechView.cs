/*
 * Shows the selected technology's current and next level from the "Technology" table, sends
 * upgrade and reset requests, and updates the local id list from the server's replies.
 * DB.MainDB.techIdList holds table row ids, one row per level, so an upgrade reply replaces an id
 * with id + 1 and a reset reply replaces it with the row of the same technologyId at lv 0. Each
 * path goes through InitData, which fills nowTechConfig, nextTech and itemConfig, and then
 * InitTechView, which reads them. If the list is not loaded yet, OnOpen requests it, and
 * S_MyTechnology fills it and builds the item list.
 */
using game.fairy;
using com.fentavan.net.socket;
using com.fentavan.mvc;
using System.Collections.Generic;
using com.fentavan.game;
using game.proto;
using FairyGUI;
using game.ui.Tech;
using game.constant;
using game.tab;
using com.fentavan.mvc.view;
using Script.game.module.tech;
using System.Linq;
using game.protocol;

namespace  game
{
	public class TechView : FairyBaseView<UI_TechView, object, object> {
		
	public static readonly string Name = typeof(TechView).FullName;
        /// <summary>
        /// Row id of the selected technology; item clicks and server replies change it, and upgrade
        /// and reset requests send it.
        /// </summary>
        int selectiveTechId; //当前选择的科技
        /// <summary>
        /// Assigned from DB.MainDB.techIdList, so it refers to the same list that the reply
        /// handlers change.
        /// </summary>
        List<int> techList;//科技列表  
        /// <summary>
        /// Keeps the last value found by ResetTechData; a search with no match returns whatever was
        /// stored before.
        /// </summary>
        int resetTechId;       
        /// <summary>
        /// InitData appends the rows for the whole id list on each call; SetUpNowTech searches it
        /// by id.
        /// </summary>
        private List<TechnologyBean> techConfigs; //所有科技配置数据
        private TechnologyBean nextTech; //下一级科技
        private TechnologyBean nowTechConfig; //当前科技
        /// <summary>
        /// Item row whose icon is shown as the upgrade cost; loaded only when a next level exists.
        /// </summary>
        private ItemBean itemConfig; //道具升级
        public TechView()
        {
            techConfigs = new List<TechnologyBean>();
            // Placeholder so that reads of nowTechConfig before the first InitData do not hit
            // null.
            nowTechConfig = new TechnologyBean();
            resPath = "ui/Tech";
            lv = MvcConst.View_Lv_1;
        }
        
        /// <summary>
        /// Server handlers are registered before InitTech, which builds the view only when the list
        /// was already loaded.
        /// </summary>
        public override void Init() {
            TechBinder.BindAll();
            InitContainer(UI_TechView.CreateInstance());
            onCmd(CmdConst.S_MyTechnology, S_MyTechnology);
            onCmd(CmdConst.S_TechnologyUpgrade, S_TechnologyUpgrade);
            onCmd(CmdConst.S_ResetConfirm, S_ResetConfirm);
            BtnOnClick();
            InitTech();
        }

        public override void OnOpen(object param) {
            base.OnOpen(param);
            // The list is requested only once per session flag; S_MyTechnology sets haveTech when
            // the reply arrives.
            if (!DB.MainDB.haveTech)
            {
                //有科技请求
                SocketRequests.MyTechnology();
            }                      
        }
        /// <summary>
        /// 重置确认
        /// </summary>
        /// <param name="data"></param>
        void S_ResetConfirm(object data)
        {
            // The id is replaced only when msg is 1; any other value still refreshes the view with
            // the old id. selectiveTechId must be in the list, because IndexOf returns -1
            // otherwise.
            if ((((ResetConfirmResponse)data).msg) == 1)
            {
                int i= DB.MainDB.techIdList.IndexOf(selectiveTechId);
                //爸id为selectivaTechId的科技重置为等级为0对应id
                DB.MainDB.techIdList[i] = ResetTechData(selectiveTechId);
                selectiveTechId = DB.MainDB.techIdList[i];
            }
            //刷新数据
            InitData(selectiveTechId);
            //刷新界面
            InitTechView();
        }
        /// <summary>
        /// 数据表遍历找到等级与服务器相同，id1的数据
        /// </summary>
        /// <param name="techId">服务器查找的Id（也就是技术等级变为0）</param>
        /// <returns>返回数据表获得的id</returns>
        public int ResetTechData(int techId) {
            // Scans the whole table for a row with the same technologyId at lv 0. For example, row
            // 1003 with technologyId 10 maps to the lv 0 row of technology 10; if several rows
            // match, the last one scanned wins.
            int techKey = TableManager.getData<TechnologyBean>(
                "Technology",techId).technologyId;
            foreach (var item in TableManager.GetTable<TechnologyBean>("Technology").ToArray())
            {
                if(item.Value.technologyId==techKey && item.Value.lv == 0)
                resetTechId=item.Value.id;
            }
            return resetTechId;
        }
        /// <summary>
        /// 技术升级
        /// 通过消息升级，消息获得新的技术升级消息，后台获得要升级的技术，进行累加。那么通过前端获得要升级技术进行升级
        /// </summary>
        /// <param name="data"></param>
        void S_TechnologyUpgrade(object data) {
            // Relies on the next level's row id being one greater: e.g. 1003 becomes 1004 both in
            // the list and in the selection.
            if (((TechnologyUpgradeResponse)data).msg == 1)
            {
                int i = DB.MainDB.techIdList.IndexOf(selectiveTechId);
                //爸id为selectivaTechId的科技+1
                DB.MainDB.techIdList[i] += 1;
                selectiveTechId += 1;
            }
            //刷新数据
            InitData(selectiveTechId);
            //刷新界面
            InitTechView();
        }
        /// <summary>
        /// 初始化科技数据
        /// </summary>
        private void InitTech()
        {
            //获得科技列表
            techList = DB.MainDB.techIdList;
            // Needs at least one id, because the first entry seeds the view; clicking child 0 then
            // runs SetUpNowTech through the handler that ItemRender registered.
            if (DB.MainDB.haveTech)
            {
                InitData(techList[0]);
                InitTechView();
                InitList();
                //设置默认选择框
                FairyILRObject.Cast<UI_techItem>(container.m_techList.GetChildAt(0)).onClick.Call();
            }
        }
        /// <summary>
        /// 消息回调函数，获得当前所有技术数据，存储在全局变量List<clientId>里，
        /// 通过InitData和InitTechView（刷新当前技术界面）初始化选中技术
        /// 通过InitList和ItemRender初始化List
        /// </summary>
        /// <param name="data"></param>
        private void S_MyTechnology(object data) {
            // The flag is set first so a later OnOpen does not request the list again.
            DB.MainDB.haveTech = true;
            MyTechnologyResponse myData = (MyTechnologyResponse)data;
            for (int i = 0; i < myData.list.Length; i++)
            {
                // Ids are appended to the shared list in the order the server sends them.
                DB.MainDB.techIdList.Add(myData.list[i]);
            }
            //将技术科技初始化
            InitData(DB.MainDB.techIdList[0]);
            //初始化列表
            InitList();
            //设置默认选择框
            FairyILRObject.Cast<UI_techItem>(container.m_techList.GetChildAt(0)).onClick.Call();
            InitTechView();
        }
        /// <summary>
        /// 科技列表
        /// </summary>
        private void InitList()
        {
            container.m_techList.itemRenderer = ItemRender;
            // Setting numItems calls ItemRender once per id.
            container.m_techList.numItems = techList.Count;
        }
        /// <summary>
        /// 按钮点击
        /// </summary>
        private void BtnOnClick()
        {
            // Reset and upgrade go through the base OnClick helper, while close adds its listener
            // directly.
            OnClick(container.m_resetBtn.onClick, ResetTech);
            OnClick(container.m_levelupBtn.onClick, Levelup);
            container.m_closeBtn.onClick.Add(CloseTech);
        }
        /// <summary>
        /// 关闭科技界面CloseTech
        /// 返回主界面WorldView
        /// </summary>
        private void CloseTech()
        {
            // Closing this view also opens WorldView in its place.
            Close();
            Mvc.Open(WorldView.Name);
        }
        /// <summary>
        /// 升级扣除知识
        /// 让服务器在数据库当前科技的id1+1
		/// 判断用的科技知识需要跟科技知识总量对比
        /// </summary>
        /// <param name="context"></param>
        private void Levelup(EventContext context)
        {
            //提示领取科技知识不足
            if (DB.MainDB.playerInfoStruct.technology < nowTechConfig.num)
            {
                Mvc.Open(MessagePopupView.Name, "知识不足");
                return;
            }
            SocketRequests.TechnologyUpgrade(selectiveTechId);
        }
        /// <summary>
        /// 重置科技
        /// </summary>
        private void ResetTech(EventContext context)
        {
            //重置时如果等级为0，说明科技不可重置
            if (nowTechConfig.lv == 0)
            {
                Mvc.Open(MessagePopupView.Name, "当前科技不可重置！");
                return;
            }
            //向后台发送消息,已经处理好科技知识的重置
            SocketRequests.ShowReset(selectiveTechId);
            //调用科技界面的重置界面
            Mvc.Open(TechResetView.Name, selectiveTechId);
        }
        /// <summary>
        /// 初始化当前科技数据
        /// </summary>
        /// <param name="nowTechId">传入的科技表Id，可能是任意一个科技</param>
        private void InitData(int nowTechId)
        {
            // Re-reads the shared list, then loads the table rows for every id into techConfigs.
            techList = DB.MainDB.techIdList;
            nowTechConfig = TableManager.getData<TechnologyBean>("Technology",nowTechId);
            for (int i = 0; i < techList.Count; i++)
            {
                TechnologyBean config = TableManager.getData<TechnologyBean>("Technology", techList[i]);
                techConfigs.Add(config);
                GameLog.WenDebug("DB数据："+techList[i]);
            }
            // next_id 0 means no next level, so nextTech and itemConfig keep whatever values they
            // held before.
            if (nowTechConfig.next_id != 0)
            {
                nextTech = new TechnologyBean();
                nextTech = TableManager.getData<TechnologyBean>("Technology",nowTechConfig.next_id);
                GameLog.WenDebug("打印itemid"+nowTechConfig.item_id);
                itemConfig = TableManager.getData<ItemBean>("Item",nowTechConfig.item_id);
            }
        }
        /// <summary>
        /// 重置科技界面
        /// </summary>
        private void InitTechView()
        {          
            // next_id 0 switches to the max-level layout: the next-level and cost widgets are
            // hidden and the full-level marks are shown.
            if (nowTechConfig.next_id == 0)
            {
                container.m_nextImg.visible = false;
                container.m_techLevel_right.visible = false;
                container.m_techResult_right.visible = false; 
                container.m_levelNum_right.visible = false;         
                container.m_resultNum_right.visible = false;
                container.m_astrictText.visible = false;
                container.m_expendImg.visible = false;
                container.m_itemNum.visible = false;
                container.m_levelupBtn.visible = false;
                container.m_fullLevelText.visible = true;
                container.m_fullLevelFrameImg.visible = true;
            }
            else
            {
                container.m_nextImg.visible = true;
                container.m_techLevel_right.visible = true;
                container.m_techResult_right.visible = true;
                container.m_levelNum_right.visible = true;
                container.m_resultNum_right.visible = true;
                container.m_astrictText.visible = true;
                container.m_expendImg.visible = true;
                container.m_itemNum.visible = true;
                container.m_levelupBtn.visible = true;
                container.m_fullLevelText.visible = false;
                container.m_fullLevelFrameImg.visible = false;
                GameLog.WenDebug("打印等级：" + nowTechConfig.lv);
                GameLog.WenDebug("打印科技名：" + nowTechConfig.name);
                GameLog.WenDebug("打印效果：" + nowTechConfig.language_id);
                container.m_levelNum_right.text = "" + nextTech.lv;
                container.m_resultNum_right.text = "" + nextTech.effect_value;
                container.m_techResult_right.text = nextTech.language_id + "：";
                GameLog.WenDebug("打印下一级属性："+ nextTech.language_id);
                int mylevel = DB.MainDB.playerInfoStruct.roleLv;
                //判断是否满足下一级解锁条件
                if (DB.MainDB.playerInfoStruct.technology >= nowTechConfig.num)
                {
					container.m_itemNum.text = "[color=#0E8621]" + DB.MainDB.playerInfoStruct.technology + "/" + nowTechConfig.num+ "[/color]";               
                }
                else
                {
					container.m_itemNum.text = "[color=#F93819]" + DB.MainDB.playerInfoStruct.technology + "/" + nowTechConfig.num+ "[/color]";
                }
                // The button is unlocked only when the role level reaches the next row's
                // technology_bd_lv. The locked message shows the same next row's technology_bd_lv.
                if (mylevel >= nextTech.technology_bd_lv)
                {
                    container.m_astrictText.visible = false;
                    container.m_levelupBtn.touchable = true;
                    container.m_levelupBtn.grayed = false;
                    container.m_itemNum.visible = true;
                    container.m_expendImg.visible = true;
                    container.m_expendImg.url = UICommonUtils.GetProperty32X32Url(itemConfig.icon);
                }
                else
                {
                    container.m_astrictText.visible = true;
                    container.m_astrictText.text = "下一级需要主角达到" + nextTech.technology_bd_lv + "级";
                    container.m_levelupBtn.grayed = true;
                    container.m_levelupBtn.touchable = false;
                    container.m_itemNum.visible = false;
                    container.m_expendImg.visible = false;
                }

            }

            container.m_nowTech.url = UICommonUtils.GetTechUrl(nowTechConfig.icon);
            container.m_techName.text = nowTechConfig.name;
            container.m_techLevel.text = "等级：" + nowTechConfig.lv;
            container.m_techCondition.text = "效果：增加队伍" + nowTechConfig.language_id;
            container.m_levelNum_left.text = ""+ nowTechConfig.lv ;
            container.m_techResult_left.text = nowTechConfig.language_id + "：";
            container.m_resultNum_left.text = "" + nowTechConfig.effect_value;

            // The percent line is shown only for a non-zero effect_strpro. The "0.#%" format turns
            // 0.15 into "15%" and 0.125 into "12.5%".
            container.m_techResult1_left.visible = nowTechConfig.effect_strpro == 0 ? false : true;
            container.m_resultPercent_left.visible = nowTechConfig.effect_strpro == 0 ? false : true;
            container.m_techResult1_left.text = nowTechConfig.language_id + "加成：";
            container.m_resultPercent_left.text = string.Format("{0:0.#%}", nowTechConfig.effect_strpro);

            // next_id is tested first, so the right-side percent is shown only when a next row
            // exists and its effect_strpro is non-zero.
            container.m_techResult1_right.visible = nowTechConfig.next_id != 0 && nextTech.effect_strpro != 0;
            container.m_resultPercent_right.visible = nowTechConfig.next_id != 0 && nextTech.effect_strpro != 0;
            // This guard keeps nextTech from being read at max level, where it may still hold an
            // earlier row.
            if (nowTechConfig.next_id != 0)
            {
                container.m_techResult1_right.text = nextTech.language_id + "加成：";
                container.m_resultPercent_right.text = string.Format("{0:0.#%}", nextTech.effect_strpro);
            }
        }
        /// <summary>
        /// 渲染器
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void ItemRender(int index, GObject item)
        {
            // Each item stores its list index, not the tech id, so SetUpNowTech reads the current
            // id at that index even after an upgrade or reset has changed it.
            UI_techItem gitem = FairyILRObject.Cast<UI_techItem>(item);
            int techId = techList[index];
            TechnologyBean techConfig = TableManager.getData<TechnologyBean>("Technology",techId);
            gitem.m_techImg.url = UICommonUtils.GetTechUrl(techConfig.icon);
            gitem.data = index;
            OnClick(gitem.onClick, SetUpNowTech);
        }
        /// <summary>
        /// 初始化当前科技
        /// </summary>
        /// <param name="context"></param>
        private void SetUpNowTech(EventContext context) {
            // Maps the clicked index back to an id and looks it up in techConfigs; InitData then
            // reloads nowTechConfig from the table for that id.
            int index = (int)((GObject)context.sender).data;
            int techId = techList[index];
            for (int i = 0; i < techConfigs.Count; i++)
            {
                if (techConfigs[i].id == techId)
                {
                    nowTechConfig = techConfigs[i];
                }
            }
            selectiveTechId = techId;
            InitData(selectiveTechId);
            InitTechView();
        }
        }
    }
