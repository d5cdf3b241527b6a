/*
 * Shows a read-only equipment detail panel built from an Arg passed at open time. Init builds the
 * container, adds a dimmed backdrop and wires the close button. OnOpen looks up the quality row
 * and the equipment row, and InitThisView fills the panel only when both exist. Arg.type picks the
 * content: 0 hides every attribute and the power behind question-mark placeholders, and 1 reads
 * real values from an auction response and computes power. Any other value skips both branches, so
 * only the shared name, type, level and icon fields are filled.
 */
using System.Collections.Generic;
using FairyGUI;
using game.fairy;
using game.proto;
using game.tab;
using UnityEngine;
using UnityEngine.SceneManagement;
using game.ui.EquipParticulars;
using game.ui.Common;
using com.fentavan.mvc;
using XLua;

namespace game
{
    /// <summary>
    /// Marks the class so xLua hotfix scripts can replace its methods at runtime.
    /// </summary>
    [Hotfix]
    public class EquipPreView : FairyBaseView<UI_EquipParticularsView, EquipDB, EquipModule>
    {
        public static readonly string Name = typeof(EquipPreView).FullName;
        //装备质量id 
        EquipQualityTinctBean equipQualityCfg;
        //装备id 通过传入的服务器id找到装备颜色
        EquipBean equipCfg;

        /// <summary>
        /// Replaced on every OnOpen; InitThisView reads equipId, equipQuality, type and data from
        /// it.
        /// </summary>
        Arg arg = new Arg();

        public EquipPreView()
        {
            resPath = "ui/EquipParticulars";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_2;
            
        }

        public override void Init()
        {
            EquipParticularsBinder.BindAll();
            InitContainer(UI_EquipParticularsView.CreateInstance());
            // Covers a 750 by 1334 area from the origin with a mask at 0.8 opacity; closing is
            // wired separately to the close button.
            showBgMask(0.8f, 0, 0, 750, 1334);
            OnClick(container.m_closeBtn.onClick, CloseOnclick);

        }

        void CloseOnclick(EventContext context)
        {
            Close();
        }

        public override void OnOpen(object param)
        {
            // The cast assumes the caller passes an Arg; any other type throws here.
            arg = (Arg)param;
            //状态：1、标准属性 0、随机属性 2、陈列界面
            //arg.type=状态 arg.data=数据
            equipQualityCfg = TableManager.GetEquipQualityTinctData(arg.equipQuality);
            equipCfg = TableManager.GetEquipData(arg.equipId);
            // If either table row is missing, the panel shows a message popup and returns without
            // running InitThisView, so fields from an earlier open stay as they were.
            if (equipQualityCfg == null || equipCfg == null)
            {
                Mvc.Open(MessagePopupView.Name, "找不到装备配置");
                return;
            }
            InitThisView();
        }
        void InitThisView()
        {
            GameLog.DalrovioDebug("初始化preview");
            
            UI_EquipBaseAttrCom attr0 = FairyILRObject.Cast<UI_EquipBaseAttrCom>( container.m_baseAttributeTxt0);
            UI_EquipBaseAttrCom attr1 = FairyILRObject.Cast<UI_EquipBaseAttrCom>( container.m_baseAttributeTxt1);
            UI_EquipBaseAttrCom attr2 = FairyILRObject.Cast<UI_EquipBaseAttrCom>( container.m_baseAttributeTxt2);

            // Random-attribute state: values are unknown, so rows show placeholders. With one
            // primary base attribute, the second row gets the assistant icon and the third row is
            // hidden; with two, the third row gets that icon and is shown.
            if (arg.type == 0)
            {
                attr0.m_baseAttributeTxt.text = "？？？：？？？";
                attr0.visible = true;
                attr1.m_baseAttributeTxt.text = "？？？：？？？";
                attr1.visible = true;
                if (equipCfg.basics_att_primary.Count == 1)
                {
                    attr1.m_baseAttributeIcon.url = UICommonUtils.GetCommonUrl("assistantTextIcon");
                    attr2.visible = false;
                }else if (equipCfg.basics_att_primary.Count == 2)
                {
                    attr2.m_baseAttributeIcon.url = UICommonUtils.GetCommonUrl("assistantTextIcon");
                    attr2.m_baseAttributeTxt.text = "？？？：？？？";
                    attr2.visible = true;
                }
                GComponent addCom = container.m_equipAddCom;
                // Writes one placeholder per additional slot, up to attribute_num of the quality
                // row; for example, 3 fills additionAttributeTxt0 through additionAttributeTxt2.
                for (int i = 0; i < equipQualityCfg.attribute_num; i++)
                {
                    var text = addCom.GetChild("additionAttributeTxt" + i).asTextField;
                    text.text = "？？？：？？？";
                }
                container.m_fighttingNum.SetVar("value", "？？？").FlushVars();
            }
            else if (arg.type == 1)
            {
                GComponent addCom = container.m_equipAddCom;
                // In this state data must be an AuctionInfoResponse; its fixed list drives the
                // base rows and its add list drives the additional rows.
                var data = (AuctionInfoResponse)arg.data;
                for (int i = 0; i < data.fixedList.Count; i++)
                {
                    var item = data.fixedList[i];
                    // Fixed entry i goes to the child named baseAttributeTxt plus i, so the layout
                    // needs as many such rows as the response has fixed attributes.
                    UICommonUtils.SetEquipBaseAttr(container.GetChild("baseAttributeTxt" + i), arg.equipId,1,null, item.attributeId.ToString(), item.attributeValue,data.fixedList,
                        false,item.attributeType);
                }
                for (int i = 0; i < data.addList.Count; i++)
                {
                    var item = data.addList[i];
                    string attrColor = "";
                    // Searches the equipment's good attribute list for this attribute id; on a
                    // match, the description row shows the cap, colored by how the rolled value
                    // compares to attr_max.
                    for (int j = 0; j < equipCfg.good_attribute_type.Count; j++)
                    {
                        var goodAttr = equipCfg.good_attribute_type[j];
                        if (item.attributeId == goodAttr.attribute)
                        {
                            GameLog.DalrovioDebug(goodAttr.attribute + "上限：" + goodAttr.attr_max);
                            GameLog.DalrovioDebug(item.attributeId + "属性值：" + item.attributeValue);
                            attrColor = ColorQualityUtils.GetStrByAddAttr(item.attributeValue, goodAttr.attr_max);
                            addCom.GetChild("additionAttrDscTxt" + i).asTextField.text = ColorQualityUtils.GetStrByColor(attrColor,
                                "（上限：" + ColorQualityUtils.GetStrByAttrNum(item.attributeId, goodAttr.attr_max) + "）");
                        }
                    }
                    // Replaces the cap-based color with one derived from the equipment id,
                    // attribute id and value, which is the color the attribute text itself uses.
                    attrColor = ColorQualityUtils.GetStrByAddAttr(equipCfg.id, item.attributeId, item.attributeValue);
                    addCom.GetChild("additionAttributeTxt" + i).asTextField.text = ColorQualityUtils.GetStrByColor(attrColor,
                        ColorQualityUtils.GetStrByAttr(item.attributeId, item.attributeValue));
                }
                Dictionary<string, double> attrDic = DB.EquipDB.SetAttrToDic(data.fixedList);
                // Power combines the fixed attributes, first turned into a name-keyed dictionary,
                // with the additional list for this equipment id.
                double power = DB.EquipDB.GetEquipPowerNum(arg.equipId, attrDic, data.addList);
                container.m_fighttingNum.SetVar("value", power.ToString()).FlushVars();
            }
            
            UICommonUtils.SetEquipItemBtn(container.m_itemBtn, arg.equipId, arg.equipQuality, arg.type);
            container.m_maskBg.visible = container.m_isIdentifyText.visible = false;
            container.m_lockIcon.visible = container.m_lockBtn.visible = container.m_lockFrame.visible = false;
            
            string equipName = ColorQualityUtils.GetStrByQuality(arg.equipQuality, equipCfg.name);
            container.m_equipType.text = UICommonUtils.GetEquipType(equipCfg.pos);
            container.m_restrictLv.text = equipCfg.equip_level + "级";
            
            string color = ColorQualityUtils.GetColorByQuality(arg.equipQuality);
            // The name template receives the quality color, the raw name and the quality label as
            // separate variables, so the coloring comes from the template rather than from a
            // pre-colored string.
            container.m_equipName.SetVar("color", color).SetVar("name", equipCfg.name).SetVar("qualityName", ColorQualityUtils.GetQualityNameByQuality(arg.equipQuality)).FlushVars();
            container.m_onlyShow.selectedIndex = 2;
        }
        
        /// <summary>
        /// type为1时，arg.data是auction 以便于计算战斗力
        /// </summary>
        public class Arg
        {
            public int equipId;
            public int equipQuality;
            public int type;
            /// <summary>
            /// Read only when type is 1, where it is cast to AuctionInfoResponse; other types
            /// ignore it.
            /// </summary>
            public object data;
        }
    }
}
