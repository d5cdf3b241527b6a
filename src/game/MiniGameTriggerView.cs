/*
 * Plays a one-shot transition tween when opened, then runs the callback passed in as the open
 * parameter and closes itself.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.ui.Journey;
using System;

namespace game
{
    public class MiniGameTriggerView : FairyBaseView<UI_MiniGameTriggerView, object, object>
    {
        public static readonly string Name = typeof(MiniGameTriggerView).FullName;

        private Action callback;

        public MiniGameTriggerView()
        {
            this.resPath = "ui/Journey";
            this.lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            JourneyBinder.BindAll();
            InitContainer(UI_MiniGameTriggerView.CreateInstance());
        }

        public override void OnOpen(object param)
        {
            // A parameter that is not an Action leaves callback null; the tween still plays and
            // the view still closes.
            this.callback = param as Action;

            this.container.m_tween.Play(FinishTween);
        }

        private void FinishTween()
        {
            // The callback runs before Close, so it executes while this view is still open.
            this.callback?.Invoke();

            this.Close();
        }
    }
}
