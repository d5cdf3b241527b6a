/*
 * A difficulty-selection screen for the expedition mode. Init loads every level table row and
 * expedition config 1 and binds the list renderer. OnOpen hooks buttons and server commands, saves
 * the total fight power of the heroes on the team, and requests expedition info. The info response
 * fills the pass rate, the best difficulty, the remaining count and the list. The go button checks
 * the bag, the unlock state and the power before asking to start. The start response opens the
 * dungeon view and closes this one.
 */
using System;
using System.Linq;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.PlayExpedition;
using Script.core.u3d.tick;
using Script.game.constant;
using UnityEngine;

namespace game
{
public class PlayExpeditionView : FairyBaseView<UI_PlayExpeditionView, PlayExpeditionDB, PlayExpeditionModule>
{
    public static readonly string Name = typeof(PlayExpeditionView).FullName;

    public PlayExpeditionView()
    {
        resPath = "ui/PlayExpedition";

        lv = MvcConst.View_Lv_2;
        layer = MvcConst.Windows_Layer;
    }

    public override void Init()
    {
        PlayExpeditionBinder.BindAll();
        InitContainer(UI_PlayExpeditionView.CreateInstance());

        container.m_list.itemRenderer = ItemRenderer;

        // The order of the table's values sets the list order; ItemRenderer's index maps directly
        // into this array.
        expeditionLevelCfgs = TableManagerExt.GetExpeditionLevelTable().Values.ToArray();
        // Config 1 supplies the purchase cap (chargeplay) and the cost (charge) used by
        // ShowAddCountPopupView.
        expeditionCfg = TableManager.GetExpeditionData(1);
    }

    public override void OnOpen(object param)
    {
        OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
        OnClick(container.m_helpBtn.onClick, OnClickHelpBtn);
        OnClick(container.m_addRestCountBtn.onClick, ShowAddCountPopupView);

        onCmd(CmdConst.S_StartExpedition, StartExpedition);
        onCmd(CmdConst.S_GetExpeditionInfo, GetExpeditionInfo);
        onCmd(CmdConst.S_BuyExpeditionDegree, BuyExpeditionDegree);
        // Taken once per open, so power changes while the screen stays open do not affect the
        // check in OnClickGoBtn.
        allUpHeroFightPower = DB.HeroDB.GetUpAllHeroFightPower();

        // The list stays empty until the reply reaches GetExpeditionInfo.
        SocketRequests.GetExpeditionInfo();

        // Runs once now with null, then again on each S_FuncPlayerName.
        FuncPlayerName();

        onCmd(CmdConst.S_FuncPlayerName, FuncPlayerName);
    }

    private void FuncPlayerName(object data = null)
    {
        var heroInfo = DB.MainDB.GetGoldJurisdictionHero((int)PrivilegeModuleTypeEnum.Expedition);
        if (heroInfo == null)
        {
            container.m_privilegedPlayer.visible = false;
            return;
        }
        else
        {
            container.m_privilegedPlayer.visible = true;
        }

        UICommonUtils.SetPrivilegedPlayer(container.m_privilegedPlayer, heroInfo.heroId, heroInfo.playerName);
    }

    public override void OnClose()
    {
        UnityTick.timer.ClearTimer(tick);
        tick = -1;
    }

    private void GetExpeditionInfo(object data)
    {
        // Reused only to refresh the remaining-count label.
        BuyExpeditionDegree(null);
        // The P format turns a fraction into a percentage with two decimals, for example 0.25 into
        // roughly 25.00 %, depending on culture.
        container.m_globalPassPercent.SetVar("value", $"{selfDB.listData.passRate:P}").FlushVars();
        // 0 means no difficulty has been passed; a difficulty id missing from the table shows the
        // same text.
        if (selfDB.listData.allDifficulty == 0)
        {
            container.m_passMaxDifficulty.SetVar("value", "无").FlushVars();
        }
        else
        {
            var cfg = TableManager.GetExpeditionLevelData(selfDB.listData.allDifficulty);
            if (cfg == null)
            {
                container.m_passMaxDifficulty.SetVar("value", "无").FlushVars();
            }
            else
            {
                container.m_passMaxDifficulty.SetVar("value", cfg.levelname).FlushVars();
            }
        }
        // Setting numItems makes ItemRenderer run for each row; locked rows are shown too, but
        // grayed.
        container.m_list.numItems = expeditionLevelCfgs.Length;
    }

    ExpeditionLevelBean[] expeditionLevelCfgs;
    private int tick = -1;
    private int allUpHeroFightPower;
    private void ItemRenderer(int index, GObject item)
    {
        var ui = FairyILRObject.Cast<UI_DifficultyItem>(item);
        var cfg = expeditionLevelCfgs[index];

        var str = cfg.combat_condition.ToString();
        // Large values are shown in units of ten thousand, rounded up: 25000 gives 2.5, ceil 3,
        // "3万"; 9500 stays "9500".
        if (cfg.combat_condition >= 10000)
        {
            str = (Math.Ceiling((double)(cfg.combat_condition / 10000f))) + "万";
        }
        ui.m_needPower.SetVar("color", cfg.color)
            .SetVar("value", str).FlushVars();
            
        ui.m_difficulty.SetVar("value", cfg.levelname).FlushVars();
        ui.m_bg.url = $"ui://PlayExpedition/{cfg.bg}";
        // Rows above highDifficulty are grayed, and touchable follows that state, so locked rows
        // ignore taps.
        ui.m_goBtn.grayed = cfg.id > selfDB.listData.highDifficulty;
        // Only the row for nowDifficulty shows progress, as storey out of totalStorey.
        if (cfg.id != selfDB.listData.nowDifficulty)
        {
            ui.m_profressBar.visible = false;
        }
        else
        {
            ui.m_profressBar.visible = true;
            ui.m_profressBar.max = selfDB.listData.totalStorey;
            ui.m_profressBar.value = selfDB.listData.storey;
        }

        // The config is stored on the button for the shared click handler; Set replaces any
        // earlier handler, so reused items do not stack handlers.
        ui.m_goBtn.data = cfg;
        ui.m_goBtn.onClick.Set(OnClickGoBtn);
        ui.m_goBtn.touchable = !ui.m_goBtn.grayed;

    }

    private void OnClickGoBtn(EventContext context)
    {
        DotManager.PlayerDot(DotConst.bloody_palace_expeditionBtn);
        // The checks run in order: full bag, then unlock, then power. The first failure opens a
        // popup and stops; the full-bag popup gets Close as its callback.
        if (DB.NewEquipDB.IsFullEquipBag())
        {
            Mvc.Open(FullPackagePopupView.Name, (Action)(Close));
            return;
        } 
        var itemData = (ExpeditionLevelBean)((GObject)context.sender).data;
        if (itemData.id > selfDB.listData.highDifficulty)
        {
            Mvc.Open(MessagePopupView.Name, "当前难度未解锁");
            return;
        }
      
        // This compares the saved power with the raw combat_condition, not with the rounded
        // display value.
        if (allUpHeroFightPower < itemData.combat_condition)
        {
            Mvc.Open(MessagePopupView.Name, "战力不足");
            return;
        }

        // The screen stays open until S_StartExpedition arrives.
        SocketRequests.StartExpedition(itemData.id);
    }

    private void ShowAddCountPopupView(EventContext context = null)
    {
        DotManager.PlayerDot(DotConst.bloody_palace_FrequencybuyBtn);
        // Purchases stop once buyDegree reaches chargeplay; with a cap of 3, the fourth try is
        // refused. Every purchase costs charge[0].
        if (selfDB.listData.buyDegree  >= expeditionCfg.chargeplay)
        {
            Mvc.Open(MessagePopupView.Name, "购买次数已上限");
            return;
        }
        var forge = expeditionCfg.charge[0];
        Mvc.Open(PlayExpeditionAddCountPopupView.Name, new PlayExpeditionAddCountPopupView.Arg()
        {
            costItemTid = forge.itemid,
            costItemCount = forge.num,
            callback = BuyCount
        });
    }

    private void BuyCount()
    {
        // The count label updates when the S_BuyExpeditionDegree reply reaches
        // BuyExpeditionDegree.
        SocketRequests.BuyExpeditionDegree();
    }

    private void OnClickHelpBtn(EventContext context)
    {
        Mvc.Open(PlayExpeditionHelpView.Name);
    }

    private void OnClickCloseBtn(EventContext context)
    {
        Close();
        // After closing, a notice is sent to trigger the function-guide check.
        Mvc.Send(NC.FunctionGuide_CheckView);
    }

    private void BuyExpeditionDegree(object data)
    {
        container.m_restCount.SetVar("value", $"{selfDB.listData.residueDegree}次").FlushVars();
    }

    private void StartExpedition(object data)
    {
        BuyExpeditionDegree(null);
        // The dungeon view opens before this view closes.
        Mvc.Open(PlayExpeditionDungeonView.Name);
        Close();
    }

    private ExpeditionBean expeditionCfg;
}
}
