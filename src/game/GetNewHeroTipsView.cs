/*
 * Shows a newly synthesized hero together with any returned items. Init builds the container, a
 * closable mask and an effect, and attaches ItemRender to the item list. OnOpen fills the hero
 * widgets and stores the response's item list. It then sets the list count, which makes FairyGUI
 * call ItemRender for each index.
 */
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using game.fairy;
using game.proto;
using game.ui.Tips;
using com.fentavan.mvc;

namespace game
{
    /// <summary>
    /// 英雄合成成功后展示
    /// </summary>
    public class GetNewHeroTipsView : FairyBaseView<UI_GetNewHeroTipsView, object, object>
    {
        public static readonly string Name = typeof(GetNewHeroTipsView).FullName;

        /// <summary>
        /// Holds the response's item list after OnOpen; ItemRender indexes into it, so it must be
        /// assigned before numItems is set.
        /// </summary>
        List<ItemStruct> itemList = new List<ItemStruct>();
        NewHeroSynthesisResponse response;

        public GetNewHeroTipsView()
        {
            resPath = "ui/Tips";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_3;

        }


        public override void Init()
        {
            TipsBinder.BindAll();
            InitContainer(UI_GetNewHeroTipsView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            // Attached in Init so the renderer is already in place when OnOpen sets numItems and
            // the list asks for each row.
            container.m_itemList.itemRenderer = ItemRender;
            container.m_closeBtn.onClick.Add(Close);
            UnityEffect effect = new UnityEffect(true);
            effect.SetXY(150, 200);
            container.m_effect.AddChild(effect);
            effect.Load("effect/shengli23.prefab");
            effect.SetScale(1000, 1000);
        }

        void ItemRender(int index, GObject item)
        {
            var data = itemList[index];

            var itemIcon = FairyILRObject.Cast<ui.Common.UI_ItemIcon>(item);

            // Each ItemStruct is turned into a NewItemModel from its id and amount before the
            // shared icon helper draws it.
            var model = new NewItemModel().SetItemLocalData(data.itemId, data.itemAmount);
            UICommonUtils.SetNewItemIcon(itemIcon, model);
        }

        public override void OnOpen(object param)
        {
            response = (NewHeroSynthesisResponse)param;
            container.m_effect.m_t0.Play(-1);
            var cfg = TableManager.GetXqHeroRoleData(response.heroInfoStruct.heroId);
            if (cfg != null)
            {
                container.m_frame.SetSprite( "atlas_fight", "color" + cfg.quality);
                container.m_heroIcon.SetSprite("atlas_hero_fight_paint", cfg.avatar);
                container.m_jobIcon.SetSprite("atlas_hero_job_icon", "job_" + cfg.camp + cfg.job);
                container.m_lvBg.SetSprite("atlas_fight", "levelbg" + cfg.quality);
                container.m_lv.text = response.heroInfoStruct.heroLv.ToString();
                container.m_heroName.text = cfg.name;
                UICommonUtils.SetHeroStar(container.m_starList,cfg.quality,response.heroInfoStruct.heroStar,response.heroInfoStruct.awakenLv);
            }

            // When items exist, controller page 1 shows the item area. If intimacy is positive,
            // the message states the intimacy gain and adds the first item's name from its table
            // row; later items get icons but are not named in the text.
            if (response.itemList.Count > 0)
            {
                container.m_isHaveItem.selectedIndex = 1;
                itemList = response.itemList;
                if (response.heroInfoStruct.intimacy > 0)
                {
                    container.m_conversionTipsText.text = "溢出的英雄碎片已转化为亲密度+" +
                                                          response.heroInfoStruct.intimacy;
                    if (itemList.Count>0)
                    {
                        var itemCfg = TableManager.GetXQItemData( itemList[0].itemId);
                        if (itemCfg!=null)
                        {
                            container.m_conversionTipsText.text += "与" + itemCfg.name;
                        }
                    }
                }
                // The count is set last, so each ItemRender call reads the list assigned just
                // above.
                container.m_itemList.numItems = itemList.Count;
            }
            else
            {
                // Without items, the text is set only when intimacy is positive; the controller
                // and the list count are left as they were.
                if (response.heroInfoStruct.intimacy > 0)
                {
                    container.m_conversionTipsText.text = "溢出的英雄碎片已转化为亲密度+" +
                                                          response.heroInfoStruct.intimacy;
                }
                
            }

        }

        public override void OnClose()
        {
            
        }
    }
}
