/*
 * Shows an arena stage tip window. Init binds the package, creates the view, adds a dimming mask
 * and makes both buttons close the window. OnOpen fills the window from a comma-separated string
 * parameter.
 */
using System;
using game;
using game.fairy;
using FairyGUI;
using game.ui.AreanStageTips;
using com.fentavan.mvc;

namespace Script.game.module.arena
{
    public class AreanStageTipsView : FairyBaseView<UI_AreanStageTipsView, object, object>
    {
        public static readonly string Name = typeof(AreanStageTipsView).FullName;

        public AreanStageTipsView()
        {
            this.resPath = "ui/AreanStageTips";
            this.lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            AreanStageTipsBinder.BindAll();
            InitContainer(UI_AreanStageTipsView.CreateInstance());
            this.showBgMask(0.8f, 0, 0, 750, 1334);
            OnClick(this.container.m_confirmBtn.onClick, CloseView);
            OnClick(this.container.m_closeBtn.onClick, CloseView);
        }

        public override void OnOpen(object param)
        {
            // param is read as two comma-separated parts. A first part of "0" selects controller
            // page 0, and anything else selects page 1. The second part must parse as an int and
            // be a key in the level table. For example, "0,3" shows page 0 for level 3.
            string[] values = param.ToString().Split(',');
            var level = global::game.TableManager.GetJjclevelData(int.Parse(values[1]));
            this.container.m_stageType.selectedIndex = values[0] == "0" ? 0 : 1;
            this.container.m_stageText.SetVar("value", level.name).FlushVars();
            this.container.m_stageIcon.url = UICommonUtils.GetStageUrl(level.icon);
        }

        void CloseView(EventContext context)
        {
            Close();
        }
    }
}
