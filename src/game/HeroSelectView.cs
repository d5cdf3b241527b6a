/*
 * Lets the player pick one hero from a choice box item and sends that choice to the server. OnOpen
 * fills heroList only when the item's effect is 1 and its box row has type 2 and outType 1, then
 * disables confirm until a hero is chosen. Clicking a list entry stores it in selectHeroModel and
 * fills the detail panel. The frame then opens the hero tips for that hero, and confirm sends the
 * box tid with the chosen hero's tid.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.tab;
using game.ui.ItemBag;
using System.Collections.Generic;

namespace game
{
    public class HeroSelectView : FairyBaseView<UI_HeroSelectView, object, object>
    {
        public static readonly string Name = typeof(HeroSelectView).FullName;

        private NewItemModel itemBoxModel;
        /// <summary>
        /// Null until the first list click. OnClickFrame checks it, while OnClickConfirmBtn relies
        /// on the confirm button staying disabled until then.
        /// </summary>
        private NewHeroModel selectHeroModel;
        private List<NewHeroModel> heroList = new List<NewHeroModel>();
        public HeroSelectView()
        {
            resPath = "ui/ItemBag";
            lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            ItemBagBinder.BindAll();
            InitContainer(UI_HeroSelectView.CreateInstance());

            showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_heroList.itemRenderer = HeroRender;
            container.m_heroList.onClickItem.Add(OnClickHeroItem);
            container.m_confirmBtn.onClick.Add(OnClickConfirmBtn);
            container.m_frame.onClick.Add(OnClickFrame);
            container.m_closeBtn.onClick.Add(Close);
        }

        private void OnClickFrame(EventContext context)
        {
            if (selectHeroModel != null)
            {
                HeroManalTipsViewArg arg = new HeroManalTipsViewArg(selectHeroModel.tid, false);
                Mvc.Open(HeroManalTipsView.Name, arg);
            }
        }

        private void OnClickConfirmBtn(EventContext context)
        {
            SocketRequests.OpenBoxHero(itemBoxModel.tid,1, selectHeroModel.tid);
        }

        private void OnClickHeroItem(EventContext context)
        {
            // The list's selectedIndex indexes heroList directly, because HeroRender draws
            // heroList[index] in the same order.
            selectHeroModel = heroList[container.m_heroList.selectedIndex];
            container.m_c1.selectedIndex = 1;
            container.m_icon.SetSprite("atlas_hero_fight_paint", selectHeroModel.icon, false);
            UICommonUtils.SetHeroStar(container.m_starList,selectHeroModel.quality,selectHeroModel.star,0);
            // The frame sprite name is built from quality, so quality 5 picks "color5".
            container.m_frame.SetSprite("atlas_fight", $"color{selectHeroModel.quality}", false);
            container.m_jobIcon.url = UICommonUtils.GetNewJobIconUrl(selectHeroModel.jobTid,selectHeroModel.campTid);
            container.m_heroName.text = selectHeroModel.name;
            // Confirm is enabled only here, so OnClickConfirmBtn cannot run while selectHeroModel
            // is still null.
            container.m_confirmBtn.enabled = true;
        }

        private void HeroRender(int index, GObject item)
        {
            UI_SelectItem icon = FairyILRObject.Cast<UI_SelectItem>(item);
            NewHeroModel heroModel = heroList[index];
            UICommonUtils.SetRewardItem(icon.m_item, heroModel, true);
        }

        public override void OnOpen(object param)
        {
            itemBoxModel = (NewItemModel)param;
            var result = TableManager.GetXQItemData(itemBoxModel.tid);
            if (result.effect==1)
            {
                ItemBoxBean itemBoxBean = TableManager.GetItemBoxData(result.effect_param1);
                if (itemBoxBean!=null)
                {
                    if (itemBoxBean.type==2)
                    {
                        if (itemBoxBean != null && itemBoxBean.award != null && itemBoxBean.outType==1)
                        {
                            for (int i = 0; i < itemBoxBean.award.Count; i++)
                            {
                                // Each award id becomes a hero model through SetHeroLocalData with
                                // 1 and null, the same way HeroRandomBoxView builds its icons.
                                NewHeroModel heroModel = new NewHeroModel().SetHeroLocalData(itemBoxBean.award[i].id, 1, null);
                                heroList.Add(heroModel);
                            }
                        }
                    }
                }
            }
            // Confirm starts disabled on every open, so the player must choose a hero before the
            // request can be sent.
            container.m_confirmBtn.enabled = false;
            container.m_heroList.numItems = heroList.Count;

        }
    }
}
