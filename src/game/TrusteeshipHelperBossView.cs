/*
 * Shows a countdown popup in one of two modes chosen by Arg.isBoss. OnOpen takes the start value
 * from row 1 of the sundry config (autoboss or autogo), writes the message and starts a 1000 ms
 * loop timer whose id is kept in tick. UpdataCountDown lowers lastTime and, once it drops below 1,
 * stops the timer, closes the view and sends Go_World_Map for mapId. The confirm button makes the
 * same jump at once, while the return and close buttons only close. In boss mode the jump carries
 * GoBossSuccess, which starts the challenge after arrival.
 */
using UnityEngine;
using game.proto;
using game.ui.TrusteeshipHelperBoss;
using FairyGUI;
using game.tab;
using Script.game.constant;
using Script.core.u3d.tick;
using LuaInterface;
using game.fairy;
using com.fentavan.mvc;

namespace game
{
    public class TrusteeshipHelperBossView : FairyBaseView<UI_TrusteeshipHelperBossView, System.Object, System.Object>
    {
        public static readonly string Name = typeof(TrusteeshipHelperBossView).FullName;
        /// <summary>
        /// Timer id returned by DoLoop, -1 until a loop starts; it is cleared on confirm, at
        /// countdown end and in OnClose, so a running loop stops when the view closes.
        /// </summary>
        int tick = -1;
        int mapId = -1;
        /// <summary>
        /// Remaining countdown value; each tick lowers it by one before the text is updated.
        /// </summary>
        int lastTime = -1;
        int lastTime2 = -1;
        bool isboss = false;

        public class Arg
        {
            public bool isBoss;
            public int mapId;
        }

        public TrusteeshipHelperBossView()
        {
            resPath = "ui/TrusteeshipHelperBoss";
            this.layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            TrusteeshipHelperBossBinder.BindAll();
            InitContainer(UI_TrusteeshipHelperBossView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            BtnOnClick();
        }

        private void BtnOnClick()
        {

            OnClick(container.m_confirmBtn.onClick, OpenFight);
            OnClick(container.m_returnBtn.onClick, CloseView);
            OnClick(container.m_closeBtn.onClick, CloseView);
        }

        //界面关闭
        private void CloseView(EventContext context)
        {
            Close();
        }

        //打开战斗
        private void OpenFight(EventContext context)
        {
            // Stopping the loop first keeps UpdataCountDown from firing a second jump after this
            // one.
            UnityTick.timer.ClearTimer(tick);
            if (isboss)
            {
           
                Close();
                Mvc.Send(NC.Go_World_Map, new JourneyView.GoMapArg
                {
                    mapId = mapId,
                    callback = GoBossSuccess
                }
                );
            }
            else
            {
          
                // In non-boss mode the confirm jump sends no callback, while the countdown path
                // passes GoMapSuccess.
                Close();
                Mvc.Send(NC.Go_World_Map, new JourneyView.GoMapArg
                {
                    mapId = mapId,
                    callback = null
                }
                );
            }
        }

        public override void OnOpen(System.Object param)
        {
            var arg = (Arg)param;
            var asundrycfg = TableManager.GetASundryData(1);
            isboss = arg.isBoss;

            if (!arg.isBoss)
            {
                lastTime = asundrycfg.autogo;
                mapId = arg.mapId;
                container.m_content.text = "已无首领挑战，倒计时结束后自动返回挂机地图。";
                UpdataCountDown();
                // UpdataCountDown has already run once, so the shown value starts one below the
                // config. Example: autogo 5 shows 4, then 3, 2 and 1 each second, and the tick
                // that reaches 0 jumps. With a config of 1 or less the first call has already
                // jumped, so no loop starts.
                if (lastTime >= 1)
                    tick = UnityTick.timer.DoLoop(1000, UpdataCountDown, tick);
                return;
            }
            else
            {
                lastTime = asundrycfg.autoboss;
                mapId = arg.mapId;
                // The boss name comes from the world map row's BOSS_id, looked up in the NPC army
                // table and wrapped in UBB color markup.
                var cfg = TableManager.GetWorldMapData(mapId);
                var armyData = TableManager.GetNpcArmyData(cfg.BOSS_id);
                container.m_content.text = "[color=#FF0000]" + armyData.name + "[/color]" + "已出现，倒计时结束后自动前往挑战。";
                UpdataCountDown();
                if (lastTime >= 1)
                    tick = UnityTick.timer.DoLoop(1000, UpdataCountDown, tick);
            }
        }


        void UpdataCountDown()
        {
            lastTime--;
            if (lastTime < 1)
            {
                UnityTick.timer.ClearTimer(tick);
                if (isboss)
                {
                    Close();
                    Mvc.Send(NC.Go_World_Map, new JourneyView.GoMapArg
                    {
                        mapId = mapId,
                        callback = GoBossSuccess
                    }
                    );
                }
                else
                {
                    Close();
                    Mvc.Send(NC.Go_World_Map, new JourneyView.GoMapArg
                    {
                        mapId = mapId,
                        callback = GoMapSuccess
                    }
                    );
                }

                return;

            }
            container.m_countDownText1.text = "倒计时：" + lastTime;
        }

        void GoMapSuccess(int mapid)
        {
            GameLog.LiInfo("GoMapSuccess");
        }

        void GoBossSuccess(int mapid)
        {
            // While a battle view is ready, the challenge is refused with a message popup instead
            // of sending Challenge_Boss.
            if (JourneyBattleView.IsReady())
            {
                GameLog.LiInfo("战斗中, 无法挑战");
                Mvc.Open(MessagePopupView.Name, "战斗中, 无法挑战。");
            }
            else
            {
                GameLog.LiInfo("GoBossSuccess");
                Mvc.Send(NC.Challenge_Boss, mapid);
            }

         
        }

        public override void OnClose()
        {
            UnityTick.timer.ClearTimer(tick);
        }
    }
}
