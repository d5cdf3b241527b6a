/*
 * Popup that shows one equipment piece from a GetRankEquipInfoResponse handed in as the open
 * parameter. Init binds the package and builds the container once. OnOpen then fills the fixed
 * base attributes and the added attributes with their caps. It also sets the item button, name,
 * power, slot type, wear level, owner, enhancement level and stars from the response and from the
 * item and equip tables. The close button closes it.
 */
using com.fentavan.mvc;
using com.fentavan.mvc.view;
using UnityEngine;
using FairyGUI;
using game.fairy;
using game.module.common;
using game.proto;
using game.tab;
using game.ui.EquipRankDetailPopup;

namespace game
{
	public class EquipRankDetailPopupView : FairyBaseView<UI_EquipRankDetailPopupView, object, object>
	{
		public static readonly string Name = typeof(EquipRankDetailPopupView).FullName;
		public EquipRankDetailPopupView()
		{
			resPath = "ui/EquipRankDetailPopup";
			lv = MvcConst.View_Lv_2;
			layer = MvcConst.Windows_Layer;
		}

		public override void Init()
		{
			EquipRankDetailPopupBinder.BindAll();
			InitContainer(UI_EquipRankDetailPopupView.CreateInstance());
			showBgMask(0.8f,0 ,0, 750, 1334);//背景点击事件
        }

		public override void OnOpen(object param)
		{
			base.OnOpen(param);
            // The onlyShow controller is forced to page 1 on every open.
            container.m_onlyShow.selectedIndex = 1;
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            // The parameter must be a GetRankEquipInfoResponse; any other object makes this cast
            // throw.
            GetRankEquipInfoResponse getRankEquipInfoResponse = (GetRankEquipInfoResponse)param;
            ItemBean itemBean = TableManager.GetItemData(getRankEquipInfoResponse.equipId);
            EquipBean equipsBean = TableManager.GetEquipData(getRankEquipInfoResponse.equipId);
            // An equipId of 0 shows an error alert carrying the id and closes the popup before any
            // field is filled.
            if (getRankEquipInfoResponse.equipId == 0)
            {
                AlertView.GetInstance().Show(string.Format("错误: {0}", getRankEquipInfoResponse.equipId), null);
                Close();
                return;
            }
            int pos = equipsBean.pos;
            // Fixed attribute i is written into the child named baseAttributeTxt plus i, so three
            // entries fill baseAttributeTxt0 to baseAttributeTxt2; the whole basicList and the
            // slot pos go along with each one.
            for (int i = 0; i < getRankEquipInfoResponse.fixedList.Count; ++i)
            {
                EquipAttributeStruct equipAttributeStruct = getRankEquipInfoResponse.fixedList[i];
                UICommonUtils.SetEquipBaseAttr(container.GetChild("baseAttributeTxt" + i), getRankEquipInfoResponse.basicList, 1, equipAttributeStruct.attributeId, equipAttributeStruct.attributeValue, equipAttributeStruct.attributeType, pos, true);
            }
            // Each added attribute j fills two texts in m_equipAddCom: additionAttrDscTxt j with
            // the value against its cap, and additionAttributeTxt j with the value alone.
            for (int j = 0; j < getRankEquipInfoResponse.addList.Count; j++)
            {
                EquipAttributeStruct equipAttributeStruct = getRankEquipInfoResponse.addList[j];
                string strByAddAttr = "";
                // The equip's good_attribute_type rows are scanned for the same attribute id; if
                // several match, the last one written stays, and if none matches the description
                // text keeps its previous content.
                for (int k = 0; k < equipsBean.good_attribute_type.Count; k++)
                {
                    EquipGood_attribute_typeBean egab = equipsBean.good_attribute_type[k];
                    if (equipAttributeStruct.attributeId == egab.attribute)
                    {
                        GameLog.WenDebug(egab.attribute + "上限：" + egab.attr_max);
                        GameLog.WenDebug(equipAttributeStruct.attributeId + "属性值：" + equipAttributeStruct.attributeValue);
                        strByAddAttr = ColorQualityUtils.GetStrByAddAttr(equipAttributeStruct.attributeValue, egab.attr_max);
                        container.m_equipAddCom.GetChild("additionAttrDscTxt" + j).asTextField.text = ColorQualityUtils.GetStrByColor(strByAddAttr, "（上限：" + ColorQualityUtils.GetStrByAttrNum(equipAttributeStruct.attributeId, egab.attr_max) + "）");
                    }
                }
                // strByAddAttr is computed again here from the item id, so the colour found
                // against the cap above only affects the description text.
                strByAddAttr = ColorQualityUtils.GetStrByAddAttr(itemBean.id, equipAttributeStruct.attributeId, equipAttributeStruct.attributeValue);
                container.m_equipAddCom.GetChild("additionAttributeTxt"+j).asTextField.text = ColorQualityUtils.GetStrByColor(strByAddAttr, ColorQualityUtils.GetStrByAttr(equipAttributeStruct.attributeId, equipAttributeStruct.attributeValue));
            }
            UICommonUtils.SetEquipItemBtn(container.m_itemBtn, getRankEquipInfoResponse.equipId, getRankEquipInfoResponse.quality, 1);
            container.m_equipName.text = ColorQualityUtils.GetStrByQuality(getRankEquipInfoResponse.quality, equipsBean.name);
            container.m_fighttingNum.text = getRankEquipInfoResponse.warPower.ToString();
            container.m_equipType.text = UICommonUtils.GetEquipType(equipsBean.pos);
            // Template text fields get their values through SetVar and show them only after
            // FlushVars.
            container.m_wearLv.SetVar("value", equipsBean.equip_level.ToString()).FlushVars();
            container.m_ownerName.SetVar("value", getRankEquipInfoResponse.name).FlushVars();
            container.m_intensifyLv.SetVar("value", getRankEquipInfoResponse.equipLv.ToString()).FlushVars();
            // The star field takes two variables, the star count and the star level, flushed
            // together.
            container.m_starLv.SetVar("star", getRankEquipInfoResponse.equipStar.ToString()).SetVar("starLv", getRankEquipInfoResponse.equipStarLv.ToString()).FlushVars();


        }

        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }



    }
}
