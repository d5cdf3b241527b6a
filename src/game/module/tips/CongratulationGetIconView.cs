/*
 * Popup that celebrates one obtained item. OnOpen starts a looping effect and shows the first
 * entry of the list passed in. For items of type 4 it also fills the hero name, attributes and
 * skill from the hero bag record. When the item's entry transition finishes, TextShow shows the
 * extra text only for those type 4 items.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.model;
using game.proto;
using game.tab;
using game.ui.Common;
using game.ui.Tips;
using System.Collections.Generic;

namespace game.module.tips
{
    public class CongratulationGetIconView : FairyBaseView<UI_CongratulationGetIconView, object, object>
    {
        public static readonly string Name = typeof(CongratulationGetIconView).FullName;
        CongratulationStruct data;
        ItemBean itemBean;
        int tick = -1;
        float itemScale;
        public CongratulationGetIconView()
        {
            this.resPath = "ui/Tips";
            this.layer = MvcConst.Windows_Layer;
            this.lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            TipsBinder.BindAll();
            InitContainer(UI_CongratulationGetIconView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
        }

        public override void OnOpen(object param)
        {
            // Plays the effect transition with -1 repeats, which in FairyGUI loops until it is
            // stopped.
            container.m_effect.m_t0.Play(-1, 0, null);
            // With a null parameter, data keeps its value from the previous open; only the first
            // list entry is ever shown.
            if (param != null)
            {
                List<CongratulationStruct> list = (List<CongratulationStruct>)param;
                data = list[0];
            }
            itemBean = TableManager.GetItemData(data.itemId);
            UI_ItemScale item = FairyILRObject.Cast<UI_ItemScale>(container.m_item);
            UI_AwardItem awardItem = FairyILRObject.Cast<UI_AwardItem>(container.m_item.m_item);
            // Type 4 items take the hero path, which reads the hero record by bagId.
            if (itemBean.type == 4)
            {
                HeroBagModel heroBagModel = DB.HeroDB.GetHeroBagModelByUID(data.bagId);
                HeroInfoPopupView.BagHeroInfo bagHeroInfo = new HeroInfoPopupView.BagHeroInfo() { heroBagModel = heroBagModel, type = -1 };
                awardItem.m_hero.data = bagHeroInfo;
                UICommonUtils.SetAwardItem(awardItem, data.itemId, data.itemAmount);
                int quality = heroBagModel.GetQuality();
                // Quality 5 and above also shows the get-hero clip.
                if (quality >= 5)
                {
                    awardItem.m_getHeroClip.visible = true;
                }
                var item1 = TableManager.GetItemData(data.itemId);
                HeroBean heroBean;
                // An effect_param1 of 0 looks the hero up by the item id itself; otherwise
                // effect_param1 gives the hero id.
                if (item1.effect_param1 == 0)
                { 
                    heroBean=TableManager.GetHeroData(data.itemId);
                }
                else
                {
                    heroBean = TableManager.GetHeroData(item1.effect_param1);
                }

                var heroStructData = heroBagModel.netData;
                // The item name is formatted for the hero's quality.
                container.m_heroName.text = ColorQualityUtils.GetStrByQuality(quality, item1.name);
                container.m_attrText0.text = "资质:" + heroStructData.aptitude;
                container.m_attrText1.text = "力量:" + heroStructData.power;
                container.m_attrText2.text = "精神:" + heroStructData.spirit;
                container.m_attrText3.text = "体质:" + heroStructData.physique;
                container.m_tipText.text = "技能：";
                container.m_skillDescribeText.text = DB.HeroDB.GetSkillTip(heroBean.skillId);
            }
            else
            {
                UICommonUtils.SetAwardItem(awardItem, data.itemId, data.itemAmount);
            }
            // Plays the item transition once and calls TextShow when it completes.
            item.m_t0.Play(TextShow);

        }
        void TextShow()
        {
            // Both branches set visibility, so a state left by an earlier open of another item
            // type does not carry over.
            if (itemBean.type != 4)
            {
                container.m_text.visible = false;
                return;
            }
            container.m_text.visible = true;
        }

    }
}
