/*
 * Shows the heroes a box item can yield and asks the server to open that box. OnOpen looks up the
 * item's table row and follows its effect_param1 to the box table. It collects each award id into
 * heroIds, and setting numItems makes the list call HeroRender once per id. The confirm button
 * sends the open request for the item passed to OnOpen.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.tab;
using game.ui.Common;
using game.ui.ItemBag;
using System.Collections.Generic;

namespace game
{
    public class HeroRandomBoxView : FairyBaseView<UI_HeroRandomBoxView, object, object>
    {
        public static readonly string Name = typeof(HeroRandomBoxView).FullName;

        private NewItemModel _itemModel;
        /// <summary>
        /// Hero table ids in award order. HeroRender reads this list by list index, so its count
        /// must match numItems.
        /// </summary>
        private List<int> heroIds = new List<int>();

        public HeroRandomBoxView()
        {
            resPath = "ui/ItemBag";
            lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            ItemBagBinder.BindAll();
            InitContainer(UI_HeroRandomBoxView.CreateInstance());

            showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_heroList.itemRenderer = HeroRender;
            container.m_closeBtn.onClick.Add(Close);
            container.m_confirmBtn.onClick.Add(OnClickConfirmBtn);
        }

        private void OnClickConfirmBtn(EventContext context)
        {
            // Sends 0 as the last argument, where HeroSelectView sends the chosen hero's tid.
            SocketRequests.OpenBoxHero(_itemModel.tid,1,0);
        }

        private void HeroRender(int index, GObject item)
        {
            UI_HeroIcon icon = FairyILRObject.Cast<UI_HeroIcon>(item);
            int heroTid = heroIds[index];
            icon.data = heroTid;
            NewHeroModel heroModel = new NewHeroModel().SetHeroLocalData(heroTid, 1, null);
            UICommonUtils.SetNewHeroIcon(icon, heroModel);
        }

        public override void OnOpen(object param)
        {
            _itemModel = (NewItemModel)param;
            var result = TableManager.GetXQItemData(_itemModel.tid);
            if (result != null)
            {
                ItemBoxBean itemBoxBean = TableManager.GetItemBoxData(result.effect_param1);
                if (itemBoxBean != null && itemBoxBean.award != null)
                {
                    for (int i = 0; i < itemBoxBean.award.Count; i++)
                    {
                        heroIds.Add(itemBoxBean.award[i].id);
                        
                    }
                }
            }
            container.m_heroList.numItems = heroIds.Count;

        }
    }
}
