/*
 * Shows up to ten prayer awards one after another in a tips window. OnOpen plays the effect
 * transition, takes the award list from its parameter and calls SetItem for the child named
 * item{num}. SetItem fills that slot and plays its scale transition with ItemScale as the
 * completion callback. ItemScale advances num and fills the next slot, so each item appears only
 * after the previous one has finished animating. It stops after item9.
 */
using System.Collections.Generic;
using UnityEngine;

using LitJson;
using UnityEngine.Video;
using com.fentavan.mvc;
using game;
using game.fairy;
using game.proto;
using game.ui.Common;
using game.ui.Tips;

namespace Assets.Script.game.module.tips
{
    public class PrayTenTimeView : FairyBaseView<UI_PrayTenTimeView, object, object>
    {
        public static readonly string Name = typeof(PrayTenTimeView).FullName;

        private int num;

        private List<CongratulationStruct> awardList;

        public PrayTenTimeView()
        {
            resPath = "ui/Tips";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            TipsBinder.BindAll();
            InitContainer(UI_PrayTenTimeView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
        }

        public override void OnOpen(object param)
        {
            // The effect transition starts before the null check, so it plays even when no award
            // list is passed.
            container.m_effect.m_t0.Play(-1, 0f, null);
            if(param == null) return;
            // The list needs at least ten entries, because the chain keeps indexing awardList[num]
            // until num reaches 10.
            awardList = (List<CongratulationStruct>) param;
            SetItem();
        }
        
        private void SetItem()
        {
            var itemScale = FairyILRObject.Cast<UI_ItemScale>(container.GetChild($"item{num}"));
            var item = FairyILRObject.Cast<UI_AwardItem>(itemScale.m_item);
            itemScale.visible = true;
            var data = awardList[num];
            var itemData = TableManager.GetItemData(awardList[num].itemId);
            // Type 3 items are looked up in the equipment store by bag id. A found model outside
            // the skill slot is shown by bag id, which also goes on its equip button. An unknown
            // bag id falls back to item id and amount. A skill-slot model is shown by its config
            // id.
            if (itemData.type == 3)
            {
                var model = DB.EquipDB.GetEquipModelByUid(data.bagId);

                if (model!=null && model.GetPos() != (int)EquipPosition.EquipSkill)
                {
                    item.m_equipBtn.data = data.bagId;
                    UICommonUtils.SetAwardItem(item, data.bagId);
                }
                else if (model == null)
                {
                    UICommonUtils.SetAwardItem(item, data.itemId, data.itemAmount);
                }
                else
                {
                    UICommonUtils.SetAwardItem(item, model.itemConfig.id, data.bagId);
                }
            }
            else
            {
                // Type 4 awards with a bag id put hero details on the hero slot, and quality 5 or
                // higher also reveals the get-hero clip. Every non-type-3 award is then filled by
                // item id and amount.
                if (itemData.type == 4 && data.bagId != "")
                {
                    var hero = new HeroInfoPopupView.BagHeroInfo()
                    {
                        heroBagModel = DB.HeroDB.GetHeroBagModelByUID(data.bagId),
                        type = -1
                    };
                    item.m_hero.data = hero;
                    if (DB.HeroDB.GetHeroBagModelByUID(data.bagId).GetQuality() >= 5)
                    {
                        item.m_getHeroClip.visible = true;
                    }
                }
                UICommonUtils.SetAwardItem(item, data.itemId, data.itemAmount);
            }
            
            // Passing ItemScale as the callback is what chains the slots: item1 is filled only
            // when item0's transition ends.
            itemScale.m_t0.Play(ItemScale);
        }
        
        private void ItemScale()
        {
            num++;
            if (num >= 10)
            {
                return;
            }
            SetItem();
        }
    }
}
