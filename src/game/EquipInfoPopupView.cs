/*
 * Shows a detail popup for one equipment item, passed to OnOpen as an EquipModel. It fills the
 * base attributes, up to six added attributes coloured by quality, the name, power, type, level
 * and quality text, the item icon, and the avatar of the hero wearing it. OnOpen stores equipModel
 * and looks up heroUpModel, and both button handlers rely on those fields. Remove finds the
 * hero-equip pair linking this item to this hero and sends a disboard request. Replace opens the
 * comparison view for the same slot. Each action closes the popup once it has been dispatched.
 */
using game.common;
using game.model;
using game.ui.EquipInfoPopup;
using Script.core.fairy;
using game.tab;
using UnityEngine;
using FairyGUI;
using com.fentavan.mvc;
using game.proto;
using game.protocol;
using System.Linq;
using Newtonsoft.Json;

namespace game
{
    public class EquipInfoPopupView : fairy.FairyBaseView<UI_EquipInfoPopupView, EquipDB, EquipModule>
    {
        public static readonly string Name = typeof(EquipInfoPopupView).FullName;

        /// <summary>
        /// 换进来的装备
        /// </summary>
        private EquipModel equipModel;
        
        /// <summary>
        /// 所装备到的海贼
        /// </summary>
        private HeroUpModel heroUpModel;    

        public EquipInfoPopupView()
        {
	        resPath = "ui/EquipInfoPopup";
	        layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }
	
        public override void Init()
        {
            EquipInfoPopupBinder.BindAll();
            InitContainer(UI_EquipInfoPopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
        
        }

        /// <summary>
        /// 换装备
        /// </summary>
        private void ReplaceEquip(EventContext context)
        {
            // The slot comes from equipConfig.pos, so the comparison view works on the same slot
            // as this item. The popup closes right after opening it.
            Mvc.Open(HeroEquipComparisonView.Name,new HeroEquipComparisonView.Arg()
            {
	            equipModel=equipModel,
	            heroUpModel=heroUpModel,
	            part=equipModel.equipConfig.pos,
            });
            Close();
        }

        /// <summary>
        /// 脱装备
        /// </summary>
        private void RemoveEquip(EventContext context)
        {
            // Iterates a snapshot of the pairs. A pair must match both the item's bag uid and the
            // wearing hero's uid. Only the first match is sent. If none matches, the popup stays
            // open and nothing is requested.
            foreach (var s in DB.HeroDB.heroEquipPairs.Values.ToArray())
            {
                if (s.equipBagUid == equipModel.severData.id && s.heroUpUid == heroUpModel.netData.id)
                {
                    SocketRequests.DisboardHeroEquip(s.heroEquipUid);
                    Close();
                    return;
                }
            }
        }

        private void OnClose(EventContext context)
        {
	        Close();
        }


        /// <summary>
        /// 界面打开
        /// </summary>
        /// <param name="param"></param>
        public override void OnOpen(object param)
        {
            // Handlers are attached inside OnOpen, so they bind to the equipModel and heroUpModel
            // set further down in this same call.
            OnClick(container.m_window.m_closeBtn.onClick, OnClose);
            OnClick(container.m_removeBtn.onClick, RemoveEquip);
            OnClick(container.m_replaceBtn.onClick, ReplaceEquip);
            equipModel = (EquipModel)param;
            // Fixed attributes go to children named baseAttr0, baseAttr1 and so on, by list
            // position.
            for (int i=0;i<equipModel.severData.fixedList.Count;i++)
            {
                var data = equipModel.severData.fixedList[i];
                UICommonUtils.SetEquipBaseAttr(container.GetChild("baseAttr"+i), equipModel, data.attributeId, data.attributeValue, data.attributeType,false);
            }

            for (int i=0;i<equipModel.severData.addList.Count;i++)
            {
                var data = equipModel.severData.addList[i];
                // The same quality colour, derived from the item id, attribute id and rolled
                // value, tints both the value text and the max-range text.
                var qualityColor = ColorQualityUtils.GetStrByAddAttr(equipModel.itemConfig.id, data.attributeId, data.attributeValue);
                var valueTemp = ColorQualityUtils.GetStrByAttr(data.attributeId, data.attributeValue);
                var maxTemp = ColorQualityUtils.GetAddStrMax(equipModel.equipConfig.id, data.attributeId);
                var child = container.m_equipAddCom.GetChild("additionAttributeTxt" + i).asTextField;
               var child1= container.m_equipAddCom.GetChild("additionAttrDscTxt" + i).asTextField;
               child.text= ColorQualityUtils.GetStrByColor(qualityColor, valueTemp);
               child1.text = ColorQualityUtils.GetStrByColor(qualityColor, maxTemp);
            }
            // Blanks the unused added-attribute slots up to index 5. For example, two added
            // attributes leave slots 2 through 5 empty, so text from a previous item does not
            // remain.
            for (int i = equipModel.severData.addList.Count; i < 6; i++)
            {
                container.m_equipAddCom. GetChild("additionAttributeTxt" + i).asTextField.text = "";
                container.m_equipAddCom. GetChild("additionAttrDscTxt" + i).asTextField.text = "";
            }
            // A null result means no hero wears this item. The avatar is then hidden, and
            // heroUpModel stays null for the handlers.
            heroUpModel =DB.HeroDB.GetHeroByEquipUID(equipModel.severData.id);

            if (heroUpModel==null)
            {
                container.m_heroAvatar.visible = false;
            }
            else
            {
                container.m_heroAvatar.visible = true;
                UICommonUtils.SetHeroAvatar(container.m_heroAvatar,heroUpModel);
            }
            
            // Looks up the quality's table row, which supplies the colour value used in the info
            // text.
            var quality = TableManager.GetEquipQualityTinctData(equipModel.severData.quality);
            // Variables are set in a chain and applied together by FlushVars at the end.
            container.m_info
	            .SetVar("name",equipModel.equipConfig.name)
                .SetVar("fightingPower",equipModel.fightPower2.ToString())
                .SetVar("type",equipModel.posName)
                .SetVar("level",equipModel.equipConfig.equip_level.ToString())
                .SetVar("qualityColor",quality.color_value)
                .SetVar("qualityName",ColorQualityUtils.GetEquipQualityNameByQuality(equipModel.severData.quality))
                .FlushVars();


            //装备头像
            UICommonUtils.SetEquipItemBtn(container.m_equipAvatar,equipModel);

        }
    }
}
