/*
 * Popup announcing a random escort event with a countdown, letting the player handle it or not.
 * OnOpen reads the event id from param and loads the event row and countdown length. When
 * JourneyBattleView.IsReady() holds, it sends EscortRandomEvents with zeros and closes; otherwise
 * it starts a one-second timer. Declining, the countdown running out, or readiness during the
 * countdown each send the zero form. Handling branches on event type to send with ones, open a rob
 * hint, or open a formation whose GoFight reports the fight result; OnClose stops the timer.
 */
using com.fentavan.manager;
using game.tab;
using System;
using UnityEngine;
using com.fentavan.mvc;
using game.fairy;
using game.proto;
using game.protocol;
using FairyGUI;

namespace game
{
    public class EscortEventTipsView : FairyBaseView<ui.WorldMap.UI_EscortEventTipsView, object, object>
    {
        public static readonly string Name = typeof(EscortEventTipsView).FullName;
        int nextEventTime;
        int nextEventId;
        /// <summary>
        /// -1 until DoLoop returns an id; cleared in OnClose and when the handle button is clicked.
        /// </summary>
        int tickID = -1;
        int sceneId;
        int countDownTime;
        int sendEventTime;
        EscortWorldInfoResponse escortInfo;
        EscortRandeventBean escortEventCfg;

        public EscortEventTipsView()
          : base()
        {

            resPath = "ui/WorldMap";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;

        }

        public override void Init()
        {
            ui.WorldMap.WorldMapBinder.BindAll();
            InitContainer(ui.WorldMap.UI_EscortEventTipsView.CreateInstance());
            container.SetPosition(41f, 812f, 0f);
        }

        public override void OnOpen(object param)
        {
            // Blocks other openings of this popup while it is shown.
            DB.EscortDB.canOpenEventView = false;
            if (param != null)
            {
                nextEventId = Convert.ToInt32(param);
                sendEventTime = DB.EscortDB.escortEventTime;
                escortEventCfg = TableManager.GetEscortRandeventData(nextEventId);
                container.m_eventText.text = escortEventCfg.name;
                escortInfo = DB.EscortDB.escortWorldInfo;
                EscortBean escoreCfg = DB.EscortDB.escortCfg;
                // Counted in timer ticks of 1000 ms, so the value is in seconds.
                countDownTime = escoreCfg.taskconsider;
                if (JourneyBattleView.IsReady())
                {
                    SocketRequests.EscortRandomEvents(nextEventId, sendEventTime, 0, 0);
                    Close();
                    return;
                }
                else
                {
                    tickID = Script.core.u3d.tick.UnityTick.timer.DoLoop(1000, UpdataCountDownTime, tickID);
                }
            }
            // Buttons are bound even when param is null, and then nextEventId stays at whatever it
            // held before.
            OnClick(container.m_noDisposeBtn.onClick, OnClicknoDisposeBtn);
            OnClick(container.m_disposeBtn.onClick, OnClickdisposeBtn);
        }

        void UpdataCountDownTime()
        {
            // Decrements before checking: with taskconsider 10 the button first shows 9, and the
            // zero form is sent on the tenth tick.
            countDownTime--;

            if (JourneyBattleView.IsReady())
            {
                SocketRequests.EscortRandomEvents(nextEventId, sendEventTime, 0, 0);
                Close();
                return;
            }
            if (countDownTime > 0)
            {
                container.m_noDisposeBtn.title = string.Format("不处理({0})", this.countDownTime);
            }
            else
            {
                SocketRequests.EscortRandomEvents(nextEventId, sendEventTime, 0, 0);
                Close();
            }
        }

        /// <summary>
        /// 点击不处理
        /// </summary>
        void OnClicknoDisposeBtn(EventContext context)
        {
            // An id of 0 means there is no event, so nothing is sent.
            if (nextEventId != 0)
            {
                SocketRequests.EscortRandomEvents(nextEventId, sendEventTime, 0, 0);
            }
            Close();
        }

        public override void OnClose()
        {
            Script.core.u3d.tick.UnityTick.timer.ClearTimer(tickID);
        }

        /// <summary>
        /// 点击处理
        /// </summary>
        void OnClickdisposeBtn(EventContext context)
        {
            // Stopped first so the countdown cannot send the zero form while a branch is in
            // progress.
            Script.core.u3d.tick.UnityTick.timer.ClearTimer(tickID);
            if (nextEventId != 0)
            {
                EscortRandeventBean escortEventCfg = TableManager.GetEscortRandeventData(nextEventId);
                if (escortEventCfg.type == (int)EscortTypeEnum.EVENT_BOX)
                {
                    SocketRequests.EscortRandomEvents(nextEventId, sendEventTime, 1, 1);
                }
                else if (escortEventCfg.type == (int)EscortTypeEnum.EVENT_ROB)
                {
                    DB.EscortDB.escortEventId = nextEventId;
                    Mvc.Open(EscortGoodsHintView.Name, ((int)EscortLightEnum.LIGHT_ROBT));
                }
                else if (escortEventCfg.type == (int)EscortTypeEnum.EVENT_MONSTER)
                {
                    int monsterIndex = 0;
                    // Picks a random monster only when there are several; Next's upper bound is
                    // exclusive, so every index is valid.
                    if (escortEventCfg.monster.Count > 1)
                    {
                        System.Random rd = new System.Random();
                        monsterIndex = rd.Next(0, escortEventCfg.monster.Count);
                    }
                    NpcArmyBean escortEventMonsterCfg = TableManager.GetNpcArmyData(escortEventCfg.monster[monsterIndex]);//加载npc
                    DB.EscortDB.escortEventId = nextEventId;
                    // Kept for GoFight, which reports the fight against this NPC id.
                    sceneId = escortEventCfg.monster[monsterIndex];
                    // Marks an event fight, in contrast to SendRob in EscortCars, which sets this
                    // flag false.
                    DB.EscortDB.isEventFight = true;
                    DB.EscortDB.enemyName = TableManager.GetNpcArmyData(sceneId).name;
                    FormationView.Open(BattleArrayView.Name, new FormationArg
                    {
                        goFightEvent = GoFight,
                        enemyArray = DB.BattleArrayDB.GetEnemyArrayData(escortEventMonsterCfg.teamArray.ToArray()),
                        type = 1,
                        enemyFightPower = escortEventMonsterCfg.fightValue.ToString(),
                        title = escortEventMonsterCfg.name,
                        lv = escortEventMonsterCfg.monster_lv,
                        mode = (int)BattleMode.ESCORT_MEET_ENEMY,
                        battleBtnText = "开战"
                    });
                }
                else if (escortEventCfg.type == (int)EscortTypeEnum.EVENT_TASK)
                {
                    SocketRequests.EscortRandomEvents(nextEventId, sendEventTime, 1, 1);
                }

                // Runs after every event-type branch, including the rob hint and the formation
                // opening.
                Close();
            }
        }
        void GoFight()
        {
            // Invoked by the formation view through goFightEvent; reports the fight with sceneId
            // as the event-battle type, then closes.
            SocketRequests.FightResult(sceneId, (int)EscortBattleResultEnum.ESCORT_EVENT, 0);
            Close();
        }
    }

}
