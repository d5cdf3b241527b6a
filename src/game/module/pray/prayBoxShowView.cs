/*
 * Shows the contents of a prayer-points reward box. OnOpen takes the points threshold, and
 * ItemBoxModel resolves it through the Pray, Item and ItemBox tables into the box's name,
 * description and a list of hero ids. The list renderer draws one avatar per id, and clicking an
 * avatar opens the hero preview for that id.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using game.fairy;
using FairyGUI;
using game.proto;
using game.tab;
using game.ui.Pray;

namespace game.module.pray
{
    public class PrayBoxShowView : FairyBaseView<UI_PrayBoxShow, object, object>
    {
        public static readonly string Name = typeof(PrayBoxShowView).FullName;

        /// <summary>
        /// Rebuilt on every open; ItemRender reads its heroConfig, so it must be set before
        /// numItems is assigned.
        /// </summary>
        ItemBoxModel itemBoxModel;

        public class ItemBoxModel
        {
            public ItemBean itemConfig = new ItemBean();

            public PrayBean prayConfig = new PrayBean();
            public ItemBoxBean itemBoxConfig = new ItemBoxBean();
            public List<int> heroConfig = new List<int>();
            /// <summary>
            /// Always reads Pray row 1. For 500, 1000 or 1500 it takes the first entry of the
            /// matching pray_integral list as an Item id, uses that item's effect_param1 as the
            /// ItemBox id, and copies each award id in order. Any other value keeps the defaults,
            /// so the list shows nothing and the name and description come from a new ItemBean.
            /// </summary>
            public ItemBoxModel(int Data)
            {
                prayConfig = TableManager.getData<PrayBean>("Pray", 1);
                heroConfig = new List<int>();
                if (Data == 500)
                {
                    itemConfig = TableManager.getData<ItemBean>("Item",
                        prayConfig.pray_integral500[0].id);
                    itemBoxConfig = TableManager.getData<ItemBoxBean>("ItemBox",
                        itemConfig.effect_param1);
                    for (int i = 0; i < itemBoxConfig.award.Count; i++)
                    {
                        ItemBoxAwardBean award = itemBoxConfig.award[i];
                        heroConfig.Add(award.id);
                    }
                }
                else if (Data == 1000)
                {
                    itemConfig = TableManager.getData<ItemBean>("Item",
                        prayConfig.pray_integral1000[0].id);
                    itemBoxConfig = TableManager.getData<ItemBoxBean>("ItemBox",
                        itemConfig.effect_param1);
                    for (int i = 0; i < itemBoxConfig.award.Count; i++)
                    {
                        ItemBoxAwardBean award = itemBoxConfig.award[i];
                        heroConfig.Add(award.id);
                    }
                }
                else if (Data == 1500)
                {
                    itemConfig = TableManager.getData<ItemBean>("Item",
                        prayConfig.pray_integral1500[0].id);
                    itemBoxConfig = TableManager.getData<ItemBoxBean>("ItemBox",
                        itemConfig.effect_param1);
                    for (int i = 0; i < itemBoxConfig.award.Count; i++)
                    {
                        ItemBoxAwardBean award = itemBoxConfig.award[i];
                        heroConfig.Add(award.id);
                    }
                }
                
            }
        }

        public PrayBoxShowView()
        {
            resPath = "ui/Pray";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            PrayBinder.BindAll();
            InitContainer(UI_PrayBoxShow.CreateInstance());
            showBgMask(0.8f,0,0,750,1334);
            BtnOnClick();
        }

        public override void OnOpen(object param)
        {
            // A direct cast, so param must be a boxed int; a long or a string would throw.
            int Integral = (int)param;
            UpdataHeroList(Integral);
        }

        void BtnOnClick()
        {
            container.m_closeBtn.onClick.Add(Close);
        }

        void UpdataHeroList(int integral)
        {
            itemBoxModel = new ItemBoxModel(integral);
            container.m_itemBoxName.text = itemBoxModel.itemConfig.name;
            container.m_itemBoxDiscribe.text = itemBoxModel.itemConfig.desc;
            container.m_itemList.itemRenderer = ItemRender;
            // Setting numItems makes the list call ItemRender for each index.
            container.m_itemList.numItems = itemBoxModel.heroConfig.Count;

        }

        public void ItemRender(int index,GObject item)
        {
            UI_battleArrayHero ui_Cast = FairyILRObject.Cast<UI_battleArrayHero>(item);
            var heroTid = itemBoxModel.heroConfig[index];
            UICommonUtils.SetHeroAvatar(ui_Cast.m_hero, heroTid);
            // The template id is stored on the avatar so OpenHeroProView can read it back from the
            // click sender.
            ui_Cast.m_hero.data = heroTid;
            ui_Cast.m_hero.onClick.Add(OpenHeroProView);
        }

        void OpenHeroProView(EventContext context)
        {
            var heroTid =
                System.Convert.ToInt32(((GObject) context.sender).data);
            // Type 1 is passed along with the id to the hero preview.
            Mvc.Open(HeroPreView.Name,
                new HeroPreView.Arg()
                {
                    type = 1,
                    tid = heroTid
                });
        }
    }
}
