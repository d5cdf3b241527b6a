/*
 * Plays one of five intro tweens chosen by Arg.type and, when that tween finishes, runs the Arg
 * callback and closes itself.
 */
using game.ui.BattleStart;
using System;
using FairyGUI;
using com.fentavan.mvc;
using game.fairy;
using UnityEngine;
using game.protocol;

namespace game
{
    /// <summary>
    /// 开始战斗提示
    /// </summary>
    public class BattleStartView : FairyBaseView<UI_BattleStartView, object, object>
    {
        public static readonly string Name = typeof(BattleStartView).FullName;
        private Arg arg;
        public class Arg
        {
            public int type;

            public Action callback;
        }

        public BattleStartView()
        {
            resPath = "ui/BattleStart";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            BattleStartBinder.BindAll();// 绑定UI对象和View逻辑层
            InitContainer(UI_BattleStartView.CreateInstance());// 绑定UI容器，goWrapper 为UIPanel 组件
        }

        public override void OnOpen(object param)
        {
            base.OnOpen(param);
            // This is a direct cast: null is accepted and treated like type 0, but a non-null
            // object of another type throws.
            arg = (Arg)param;
            // Type 0 or a null arg plays the start tween, 1 plays the boss tween, and 2, 3 and 4
            // play the numbered start tweens.
            if (arg==null || arg.type == 0)
            {
                container.m_startBattleTween.Play(OnCompleteTween);
            }
            else if (arg.type == 1)
            {
                container.m_bossComingTween.Play(OnCompleteTween);
            }
            else if (arg.type == 2)
            {
                container.m_startBattle1Tween.Play(OnCompleteTween);
            }
            else if (arg.type == 3)
            {
                container.m_startBattle2Tween.Play(OnCompleteTween);
            }
            else if (arg.type == 4)
            {
                container.m_startBattle3Tween.Play(OnCompleteTween);
            }
        }

        private void OnCompleteTween()
        {
            // Either arg or its callback may be null. The callback runs before Close, so code it
            // triggers still sees this view open.
            arg?.callback?.Invoke();
            Close();
        }
    }
}
