/*
 * A full-window help panel from the ui/PlayExpedition package that opens on the windows layer and
 * closes when any click lands on its container.
 */
using UnityEngine;
using com.fentavan.net.socket;
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using game.fairy;
using game.protocol;
using game.module.common;
using com.fentavan;
using game.ui.PlayExpedition;
using Pathfinding;

namespace game
{
    public class PlayExpeditionHelpView : FairyBaseView<UI_PlayExpeditionHelpView, object, object>
    {
        public static readonly string Name = typeof(PlayExpeditionHelpView).FullName;
        public PlayExpeditionHelpView() : base()
        {
            resPath = "ui/PlayExpedition";
            lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            InitContainer(UI_PlayExpeditionHelpView.CreateInstance());
        }

        public override void OnOpen(object param)
        {
            // Any click on the root container dismisses the panel, so it needs no close button.
            OnClick(container.onClick, OnClickContainer);
        }

        private void OnClickContainer(EventContext context)
        {
            Close();
        }
    }
}
