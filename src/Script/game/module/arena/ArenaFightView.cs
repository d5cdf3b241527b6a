/*
 * Arena battle window that reuses the JourneyBattle UI package and view; it only binds and creates
 * the container, and opening adds nothing to the base behavior.
 */
using com.fentavan.mvc;
using UnityEngine;
using FairyGUI;
using game.fairy;
using game.ui.JourneyBattle;

namespace Script.game.module.arena
{
    /// <summary>
    /// 战斗页面
    /// </summary>
    public class ArenaFightView : FairyBaseView<UI_JourneyBattleView, object, object>
    {
        public static readonly string Name = typeof(ArenaFightView).FullName;

        public ArenaFightView()
        {
            resPath = "ui/JourneyBattle";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        /// <summary>
        /// 初始化容器
        /// </summary>
        public override void Init()
        {
            JourneyBattleBinder.BindAll();
            InitContainer(UI_JourneyBattleView.CreateInstance());
        }

        /// <summary>
        /// 打开页面
        /// </summary>
        /// <param name="param"></param>
        public override void OnOpen(object param)
        {
            // There is no arena-specific setup; whatever the param is, it is passed to the base.
            base.OnOpen(param);
        }
    }
}
