/*
 * Handles the pop-up for an occupied resonance slot: it shows the linked hero read-only and lets
 * the player break the link. OnOpen receives the InheritingResonanceView.Arg, looks up the linked
 * hero by upUid and fills the hero card. The cancel button checks the equipment bag, then sends
 * HeroEchoBreak for the linked hero and the resonated hero, and closes.
 */
using com.fentavan.manager;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.model;
using game.protocol;
using game.ui.InheritingResonance;
using Script.game.constant;
using XLua;
namespace game
{
    public class PrepareWarTipsView: FairyBaseView<UI_PrepareWarTipsView,object,object>
    {
        
        public static readonly string Name = typeof(PrepareWarTipsView).FullName;
        private InheritingResonanceView.Arg arg;
        private HeroUpModel heroUpData;

        public PrepareWarTipsView()
        {
            this.resPath = "ui/InheritingResonance";
            this.lv = com.fentavan.mvc.MvcConst.View_Lv_2;
            this.layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            InheritingResonanceBinder.BindAll();
            InitContainer(UI_PrepareWarTipsView.CreateInstance());
            showBgMask();
        }

        public override void OnOpen(object param)
        {
            // upUid is the hero placed in the slot and id is the hero being resonated.
            arg = (InheritingResonanceView.Arg) param;
            heroUpData = DB.HeroDB.GetHeroUpModelByUID(arg.upUid);
            InitHero();
            OnClick(container.m_closeBtn.onClick, CloseView);
            OnClick(container.m_cancelBtn.onClick, ConfirmCancel);
        }

        private void ConfirmCancel(EventContext context)
        {
            DotManager.PlayerDot(DotConst.InheritingResonance_cancelBtn);
            // Every equipped item with a position other than 7 is counted as needing bag space if
            // the link is broken.
            var netData = DB.HeroDB.GetEquipInfoByHeroUid(heroUpData.netData.id);
            int canPutBagCount = 0;
            GameLog.DalrovioDebug($"身上拥有装备数量：{netData.Count}");
            for (var i = 0; i < netData.Count; i++)
            {
                var equipHeroStruct = netData[i];
                var pos = DB.EquipDB.GetEquipModelByUid(equipHeroStruct.equipBagUid).GetPos();
                if (pos != 7)
                {
                    canPutBagCount += 1;
                }
            }

            // The bag check runs only when at least one such item exists; a full bag then shows a
            // popup and no request is sent.
            if (canPutBagCount >= 1)
            {
                if (DB.NewEquipDB.IsFullEquipBag())
                {
                    Mvc.Open(MessagePopupView.Name,"装备背包已满");
                    return;
                }
            }
            GameLog.DalrovioDebug($"断开的英雄：{heroUpData.cfgData.name}");
            var upHero = DB.HeroDB.GetHeroUpModelByUID(arg.id);
            GameLog.DalrovioDebug($"被共鸣的英雄：{upHero.cfgData.name}");
            // Arguments are the slot hero's uid first, then the resonated hero's id.
            SocketRequests.HeroEchoBreak(heroUpData.netData.id,arg.id);
            Close();
        }

        private void CloseView(EventContext context)
        {
            Close();
        }
        private void InitHero()
        {
            var ui = container.m_hero;
            var uPheroModel = heroUpData;
            UICommonUtils.SetHeroAvatar(container.m_hero.m_heroHeadBtn, heroUpData);
            ui.m_campType.url = UICommonUtils.GetCampIconUrl(uPheroModel.cfgData.camp);
            ui.m_damageType.url = UICommonUtils.GetDamageUrl(uPheroModel.cfgData.damageType);
            ui.m_jobType.url = UICommonUtils.GetWhiteJobIconUrl(uPheroModel.cfgData.job);
            ui.m_name.text = uPheroModel.cfgData.name;
            // The card is display-only, so its head button does not react to clicks.
            container.m_hero.touchable = false;
        }
    }
}
