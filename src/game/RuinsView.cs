/*
 * Lists the ancient ruins chapters from the AncientRuinsZJ table in a virtual list and lets the
 * player open battle setup for a chapter. OnOpen registers handlers and asks the server for
 * progress. RuinsInfo turns the reply's sceneId into arriveIndex, the position of the reached
 * chapter, and RuinsFightOver advances it after a win. ItemRenderer and OnClickChallengeBtn both
 * combine arriveIndex with the chapter's level requirement to decide lock state. Each change to
 * arriveIndex is followed by resetting numItems to redraw the list.
 */
using System;
using System.Linq;
using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Common;
using game.ui.Ruins;
using Script.game.constant;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net.socket;

namespace game
{
    public class RuinsView : FairyBaseView<UI_RuinsView, object, object>
    {
        public static readonly string Name = typeof(RuinsView).FullName;
        /// <summary>
        /// Loaded once and shared by all instances; arriveIndex indexes into this array in the
        /// table's value order.
        /// </summary>
        static AncientRuinsZJBean[] allCfg;
        RuinsInfoResponse response;
        /// <summary>
        /// It stays at -1 until RuinsInfo arrives, so every chapter shows locked before then;
        /// allCfg.Length means all chapters are passed.
        /// </summary>
        int arriveIndex = -1;

        public RuinsView()
        {
            resPath = "ui/Ruins";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }
        public override void Init()
        {
            RuinsBinder.BindAll();
            InitContainer(UI_RuinsView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            if (allCfg == null) allCfg = TableManager.GetTable<AncientRuinsZJBean>("AncientRuinsZJ").Values.ToArray();
            //规则说明
            RulesBean ruleBen = TableManager.GetRulesData(113);
            container.m_rule.text = ruleBen == null ? "???" : ruleBen.txt;
            container.m_list.itemRenderer = ItemRenderer;
            // In virtual mode, rows are drawn on demand by ItemRenderer and item objects are
            // reused.
            container.m_list.SetVirtual();
        }

        void ItemRenderer(int index, GObject item)
        {
            AncientRuinsZJBean cfg = allCfg[index];
            UI_Item ui_item = FairyILRObject.Cast<UI_Item>(item);
            // With arriveIndex 2, rows 0 and 1 show as passed, row 2 is open and rows 3 and up are
            // locked.
            bool isPass = index < arriveIndex;   //是否已经通关
            bool isLock = index > arriveIndex;   //是否被锁
            bool levelIsUnlock = DB.CheckpointDB.IsPass(cfg.lvlimit);     //是否已解锁
            LevelsFFHBean levelCfg = TableManager.GetLevelsFFHData(cfg.lvlimit);
            ui_item.m_rewardsList.numItems = cfg.firstAwards.Count;
            ui_item.m_title.text = cfg.chapterName;
            ui_item.m_challengeBtn.data = cfg;
            ui_item.m_challengeBtn.onClick.Set(OnClickChallengeBtn);
            // A row is usable only when it is not beyond arriveIndex and the checkpoint in lvlimit
            // is passed.
            ui_item.m_isLock.selectedIndex = !isLock && levelIsUnlock ? 0 : 1;
            ui_item.m_isPass.selectedIndex = isPass ? 1 : 0;
            if (!levelIsUnlock)     //未解锁
                ui_item.m_lockTip.text = levelCfg != null ? $"通过远征{levelCfg.checkPointName}解锁" : "通过远征??关解锁";
            else if(isLock)     //关卡已解锁,层数没解锁
                ui_item.m_lockTip.text = "通过上一层解锁";
            // numItems was set from firstAwards.Count, so each child has a matching award entry.
            // Items missing from the item table are hidden.
            for (int i = 0; i < ui_item.m_rewardsList.numChildren; i++)
            {
                UI_AwardItem awardItem = FairyILRObject.Cast<UI_AwardItem>(ui_item.m_rewardsList.GetChildAt(i));
                AncientRuinsZJFirstAwardsBean awardData = cfg.firstAwards[i];
                ItemBean itemData = TableManager.GetItemData(awardData.id);
                if (itemData == null)
                {
                    awardItem.visible = false;
                    continue;
                }
                awardItem.visible = true;
                UICommonUtils.SetAwardItem(awardItem, awardData.id, awardData.count);
                // An item of type 3 whose equipment pos is 7 opens an error popup during
                // rendering.
                if (itemData.type == 3 && TableManager.GetEquipData(itemData.id).pos == 7)
                {
                    Mvc.Open(MessagePopupView.Name, "配置错误,配置了翅膀");
                }
            }
        }
        void OnClickChallengeBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Ancient_ruins_challengeBtn);
            AncientRuinsZJBean cfg = (AncientRuinsZJBean)context.sender.data;
            // True when the chapter lies beyond the reached one, i.e.
            // still locked.
            bool isLocked = Array.IndexOf(allCfg, cfg) > arriveIndex;
            // The same checks as in ItemRenderer are repeated here because the click handler is
            // set on every row, locked or not.
            bool levelIsUnlock = DB.CheckpointDB.IsPass(cfg.lvlimit);     //是否已解锁
            if (isLocked || !levelIsUnlock)
            {
                Mvc.Open(MessagePopupView.Name, $"未解锁");
                return;
            }
            Mvc.Open(BattleArrayMultipleView.Name, new BattleArrayMultipleView.Arg() { type = 0, chapterId = cfg.id });
        }



        public override void OnOpen(object param)
        {
            onCmd(CmdConst.S_RuinsInfo, RuinsInfo);
            onCmd(CmdConst.S_RuinsFightOver, RuinsFightOver);
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            // The list is sized only once the reply reaches RuinsInfo.
            SocketRequests.RuinsInfo();
            
            // It is called once directly so the panel is filled at open, then again on each
            // S_FuncPlayerName push.
            FuncPlayerName(null);
            onCmd(CmdConst.S_FuncPlayerName, FuncPlayerName);
        }
        
        void FuncPlayerName(object data)
        {
            var temp = DB.MainDB.GetGoldJurisdictionHero(13);
            if (temp == null)
                container.m_privilegedPlayer.visible = false;
            else
            {
                container.m_privilegedPlayer.visible = true;
                UICommonUtils.SetPrivilegedPlayer(container.m_privilegedPlayer,temp.heroId,temp.playerName);
            }
        }

        void RuinsFightOver(object data)
        {
            RuinsFightOverResponse resp = (RuinsFightOverResponse)data;
            // A reply with win 0 changes nothing. Otherwise the next chapter becomes reachable,
            // clamped to the last index: with 5 chapters, arriveIndex 4 stays 4.
            if (resp.win == 0) return;
            arriveIndex = Math.Min(arriveIndex + 1, allCfg.Length - 1);
            container.m_list.numItems = allCfg.Length;
        }

        void RuinsInfo(object data)
        {
            response = (RuinsInfoResponse)data;
            AncientRuinsZJBean cfg = TableManager.GetAncientRuinsZJData(response.sceneId);
            // A sceneId with no chapter entry is treated as all chapters cleared.
            if (cfg == null)
            {
                arriveIndex = allCfg.Length;   //当前所在层数超配置层数,是全部通关
                container.m_list.numItems = allCfg.Length;
                return;
            }
            // If the object is not found in allCfg, IndexOf returns -1 and every row shows locked.
            arriveIndex = Array.IndexOf(allCfg, cfg);
            container.m_list.numItems = allCfg.Length;
        }

        void OnClickCloseBtn(EventContext context)
        {
            Close();
            // The guide check is sent after this view closes.
            Mvc.Send(NC.FunctionGuide_CheckView, null);
        }
    }
}
