/*
 * Shows the hero picker for an empty resonance slot. OnOpen takes an Arg with the resonated hero
 * id, the slot list, the chosen slot id and the top hero ids, then builds the candidate list and
 * sets the list's renderer before its item count. Clicking a candidate sends HeroEchoLink with the
 * candidate's uid, the resonated hero id and the slot id, then closes.
 */
using System.Collections.Generic;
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
    public class PrepareWarView: FairyBaseView<UI_PrepareWarView,object,object>
    {
        public static readonly string Name = typeof(PrepareWarView).FullName;
        /// <summary>
        /// Built by InheritingResonanceView.AddHero from its cached echo list.
        /// </summary>
        public class Arg
        {
            public List<proto.HeroEchoListStruct> idList;
            public string id;
            public string pointId;
            public List<string> pre5List;
        }

        private Arg arg;
        private List<proto.HeroEchoListStruct> ids;
        private List<HeroUpModel> upHeros;
        public PrepareWarView()
        {
            this.resPath = "ui/InheritingResonance";
            this.lv = com.fentavan.mvc.MvcConst.View_Lv_2;
            this.layer = MvcConst.Top_Layer;
        }
        public override void Init()
        {
            InheritingResonanceBinder.BindAll();
            InitContainer(UI_PrepareWarView.CreateInstance());
            showBgMask();
            OnClick(container.m_closeBtn.onClick, CloseView);
        }
        private void CloseView(EventContext context)
        {
            Close();
        }
        public override void OnOpen(object param)
        {
            arg = (Arg) param;
            ids = arg.idList;
            InitData();
            // The renderer is set before InitList assigns numItems, because that assignment
            // renders the items immediately.
            container.m_heroList.itemRenderer = HeroRender;
            InitList();
        }
        private void HeroRender(int index, GObject item)
        {
            var ui = FairyILRObject.Cast<UI_PreHeroItem>(item);
            var uPheroModel = upHeros[index];
            UICommonUtils.SetHeroAvatar(ui.m_heroHeadBtn, uPheroModel);
            ui.m_campType.url = UICommonUtils.GetCampIconUrl(uPheroModel.cfgData.camp);
            ui.m_damageType.url = UICommonUtils.GetDamageUrl(uPheroModel.cfgData.damageType);
            ui.m_jobType.url = UICommonUtils.GetWhiteJobIconUrl(uPheroModel.cfgData.job);
            ui.m_name.text = uPheroModel.cfgData.name;
            ui.data = uPheroModel;
            ui.onClick.Set(HeroClick);
        }
        private void HeroClick(EventContext context)
        {
            // HeroRender stores each candidate's model on its item, so the sender's data is the
            // chosen hero.
            var upHero = (HeroUpModel) ((GObject) context.sender).data;
            GameLog.DalrovioDebug($"发送过去被共鸣英雄的id：{arg.id}");
            SocketRequests.HeroEchoLink(upHero.netData.id,arg.id,arg.pointId);
            Close();
        }

        private void InitData()
        {
            upHeros = DB.HeroDB.GetUpList(upHeros);
            upHeros.Sort(SortConst.HeroUpSort2);
            // With five or fewer heroes the list is emptied, so nothing can be picked.
            if (upHeros.Count <= 5)
            {
                upHeros.Clear();
                return;
            }
            var heroUpModels = DB.HeroDB.GetUpList();
            heroUpModels.Sort(SortConst.HeroUpSort2);
            var respones = DB.HeroDB.heroEchoListResponse;
            var lst = new List<string>();
            // Collects the hero ids of every slot, including the "0" of empty ones.
            for (var i = 0; i < respones.ids.Count; i++)
            {
                var data = respones.ids[i];
                lst.Add(data.echoHeroId);
            }
            //上面5个英雄
            for (var i = 0; i < heroUpModels.Count; i++)
            {
                var data = heroUpModels[i];
                // A hero is excluded when it already sits in a slot, is one of the top heroes or
                // is not level 1. For example, 8 heroes with 5 on top, 1 slotted and the other 2
                // at level 1 leave 2 candidates.
                if (lst.Contains(data.netData.id) || arg.pre5List.Contains(data.netData.id) || data.netData.heroLv != 1)
                {
                    upHeros.Remove(data);
                }
            }
        }
        
        void PushHeroEchoInfo(object data)
        {
            Close();
        }
        private void InitList()
        {
            container.m_heroList.numItems = upHeros.Count;
        }
    }
}
