/*
 * Offers a choice between paying off an expedition enemy army and fighting it. It is opened with
 * an Arg holding the slot index, the army's table row and a callback. The cost shown and checked
 * is the first greedymoney entry of that row. Bribing checks that the item exists and that the bag
 * holds enough, then sends BriberyMonster with the index; the S_BriberyMonster reply just closes
 * the popup. Fighting opens the formation screen with the enemy line-up and the callback, then
 * closes the popup at once.
 */
using System;
using game.constant;
using game.fairy;
using game.module.common;
using FairyGUI;
using game.protocol;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.tab;
using game.ui.PlayExpeditionBriberyPopup;

namespace game
{
    public class PlayExpeditionBriberyPopupView : FairyBaseView<UI_PlayExpeditionBriberyPopupView, PlayExpeditionDB, object>
    {
        public static readonly string Name = typeof(PlayExpeditionBriberyPopupView).FullName;

        public PlayExpeditionBriberyPopupView()
        {
            resPath = "ui/PlayExpeditionBriberyPopup";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            PlayExpeditionBriberyPopupBinder.BindAll();
            InitContainer(UI_PlayExpeditionBriberyPopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
        }

        private Arg arg;

        public override void OnOpen(object param)
        {
            arg = (Arg) param;
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_cancelBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_battleBtn.onClick, OnClickBattleBtn);
            OnClick(container.m_bribeBtn.onClick, OnClickBribeBtn);
            onCmd(CmdConst.S_BriberyMonster, BriberyMonster);

            // Only the first greedymoney entry is used. The label is the amount followed directly
            // by the item name, so 50 of an item named coin reads 50coin; if the item id has no
            // row it reads 50???.
            var cfg = arg.armyCfg.greedymoney[0];
            var item = TableManager.GetItemData(cfg.itemid);

            if (item == null)
            {
                container.m_costScore.SetVar("value", $"{cfg.num}???").FlushVars();
            }
            else
            {
                container.m_costScore.SetVar("value", $"{cfg.num}{item.name}").FlushVars();
            }
        }

        private void BriberyMonster(object data)
        {
            Close();
        }

        private void OnClickBribeBtn(EventContext context)
        {
            var cfg = arg.armyCfg.greedymoney[0];
            var item = TableManager.GetItemData(cfg.itemid);

            if (item == null)
            {
                // A missing item row raises an alert naming the id instead of the shortage
                // message, and nothing is sent.
                AlertView.GetInstance().Show($"不存在id为: {cfg.itemid}的物品", null);
                return;
            }

            if (DB.BagDB.GetAmountByTID(cfg.itemid) < cfg.num)
            {
                Mvc.Open(MessagePopupView.Name, $"{item.name}不足。");
                return;
            }

            // The server reply, not this click, closes the popup.
            SocketRequests.BriberyMonster(arg.index);
        }

        private void OnClickBattleBtn(EventContext context)
        {
            // The callback is passed on as goFightEvent, and the enemy line-up is read from selfDB
            // by army id and slot index.
            FormationView.Open(BattleArrayView.Name, new FormationArg
            {
                goFightEvent = arg.callback,
                enemyArray = selfDB.GetEnemyArrayData(arg.armyCfg.id, arg.index),
                type = BattleArrayType.PlayExpedition,
                enemyFightPower = arg.armyCfg.fightValue.ToString(),
                title = "常用布阵",
                mode = FormationMode.OnlyCommonUsePreset,
                battleBtnText = "开战",
                onlyUidDic = selfDB.onlyUidDic
            });
            // The popup closes right after the formation screen opens, so the fight path never
            // waits for a server reply.
            Close();
        }

        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }

        /// <summary>
        /// This is the open parameter: OnOpen casts param to this type, so any other type fails the
        /// cast.
        /// </summary>
        public class Arg
        {
            public int              index;
            public NpcArmyBean      armyCfg;
            public Action           callback;
        }
    }
}
