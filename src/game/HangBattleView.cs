/*
 * Main top layer view that shows the fake fight. FakeFight.Play starts once in Init on the fight
 * view component. While the view is open, each OnFakeFightRounfFinish message plays the floatLight
 * transition. OnClose removes that listener and stops the transition.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using DG.Tweening;
using FairyGUI;
using Newtonsoft.Json;
using game.fairy;
using game.proto;
using game.constant;
using game.ui.HangBattle;

namespace game
{
    public class HangBattleView : FairyBaseView<UI_HangBattleView, object, object>
    {
        public static readonly string Name = typeof(HangBattleView).FullName;

        public HangBattleView()
        {
            resPath = "ui/HangBattle";
            this.layer = MvcConst.Main_Top_Layer;
            this.lv = MvcConst.View_Lv_0;
            this.isCloseDestroy = false;
        }
        
        public override void Init()
        {
            HangBattleBinder.BindAll();
            InitContainer(UI_HangBattleView.CreateInstance());

            // This runs in Init rather than OnOpen, so it starts when the container is built, not
            // each time the view opens.
            FakeFight.Play(container.m_fightview);
        }

        void OnFakeFightRounfFinish()
        {
            container.m_floatLight.Play();
        }

        public override void OnOpen(object param)
        {
            base.OnOpen(param);

            // This is paired with the RemoveListener in OnClose, so each open adds exactly one
            // handler.
            MessageManager.AddListener("OnFakeFightRounfFinish", OnFakeFightRounfFinish);

            GameLog.CaoInfo1("打开");
        }

        public override void OnClose()
        {
            // The name and delegate must match the AddListener call, or the handler stays
            // subscribed after closing.
            MessageManager.RemoveListener("OnFakeFightRounfFinish", OnFakeFightRounfFinish);

            container.m_floatLight.Stop();
        }
    }
}
