/*
 * Detail popup for a wing. It shows the wing's name, quality, type, level requirement, base
 * attributes and four talent slots. OnOpen takes an Arg, loads the equip, wings and item config
 * rows, and InitPreView fills the widgets. When Arg.type is 2, the attributes come from an auction
 * reply passed in Arg.data. Otherwise they come from the wings config row for Arg.wingLv, with
 * every talent slot shown as inactive.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using DG.Tweening;
using FairyGUI;
using game;
using game.constant;
using game.fairy;
using game.proto;
using game.tab;
using game.ui.WingParticulars;

namespace Script.game.module.tips
{
    public class WingPreView:FairyBaseView<UI_WingParticularsView,EquipDB,EquipModule>
    {
        public static readonly string Name = typeof(WingPreView).FullName;

        private WingsBean wingsBean;
        private EquipBean equipCfg;

        private ItemBean itemBean;

        /// <summary>
        /// Open parameters. tid keys the equip and item tables, wingLv keys the wings table, a type
        /// of 2 means data holds an AuctionInfoResponse, and uid is tested only in InitData.
        /// </summary>
        public class Arg
        {
            public int tid;
            public int type=2;
            public int wingLv = 1;
            public string uid="";
            public object data;
        }

        private Arg arg;
     
        public WingPreView()
        {
            resPath = "ui/WingParticulars";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_2;
        }
        public override void Init()
        {
            WingParticularsBinder.BindAll();
            InitContainer(UI_WingParticularsView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            OnClick(container.m_closeBtn.onClick,CloseView);
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        public override void OnOpen(object param)
        {
            // The parameter must be a WingPreView.Arg, or the cast throws.
            arg=(WingPreView.Arg)param;
            InitData();
            // These lookups run whatever uid holds, so all three configs are set before
            // InitPreView reads them.
            equipCfg = TableManager.GetEquipData(arg.tid);
            wingsBean = TableManager.GetWingsData(arg.wingLv);
            itemBean = TableManager.GetItemData(arg.tid);
            container.m_button.selectedIndex = 2;
            InitPreView();
        }

        /// <summary>
        /// Loads the three config rows only when uid is null or empty.
        /// </summary>
        private void InitData()
        {
            if (string.IsNullOrEmpty(arg.uid))
            {
                equipCfg = TableManager.GetEquipData(arg.tid);
                wingsBean = TableManager.GetWingsData(arg.wingLv);
                itemBean = TableManager.GetItemData(arg.tid);
            }
        }

        
       

        private void InitPreView()
        {
            // The name color and the quality label both come from the wings row's quality, not
            // from the equip row.
            var colorByQuality = ColorQualityUtils.GetColorByQuality(wingsBean.quality);
            // The type label always uses type value 7.
            var equipType = 7;
            container.m_equipName.SetVar("color", colorByQuality).SetVar("name", equipCfg.name).FlushVars();
            container.m_quality.text = ColorQualityUtils.GetQualityNameByQuality(wingsBean.quality);
            container.m_equipType.text = UICommonUtils.GetEquipType(equipType);
            container.m_restrictLv.SetVar("value", equipCfg.equip_level.ToString()).FlushVars();
           
            // Base attribute i goes into the child named baseAttributeTxt plus i, so the view
            // needs one such text field per fixed attribute.
            if (arg.type == 2)
                {
                    AuctionInfoResponse auctionInfoResponse = (AuctionInfoResponse) arg.data;
                    for (int i = 0; i < auctionInfoResponse.fixedList.Count; i++)
                    {
                        var    equipAttrItem = auctionInfoResponse.fixedList[i];
                        GTextField baseText =
                            container.GetChild("baseAttributeTxt" + i).asTextField;
                        var attr= TableManager.GetAttrData(equipAttrItem.attributeId);
                        baseText.text = attr.name+ "：" + ColorQualityUtils.GetStrByAttrNum(equipAttrItem.attributeId,
                            equipAttrItem.attributeValue);
                    }
                

                    // Each added entry's attributeId is a wings skill id; the skill row supplies
                    // both the attribute to name and the level that picks the color from the
                    // quality tint table.
                    for (int i = 0; i < auctionInfoResponse.addList.Count; i++)
                    {
                        var equipAttrItem = auctionInfoResponse.addList[i];
                        GameLog.DalrovioDebug("属性id："+equipAttrItem.attributeId);
                        var wingsSkillData = TableManager.GetWingsSkillData(equipAttrItem.attributeId);
                        var attr = TableManager.GetAttrData(wingsSkillData.attr_id);
                        var colorByQuality1 = TableManager.GetEquipQualityTinctData(wingsSkillData.level).color_value;
                        container.GetChild("additionAttributeTxt" + i).asTextField.text =
                            $"天赋{i+1}："+
                            $"[color={colorByQuality1}]{attr.name}" +
                            $"+{ColorQualityUtils.GetStrByAttrNum(attr.id, equipAttrItem.attributeValue)}";
                    }
                    // Talent slots with no entry get the placeholder text; for example, two added
                    // entries fill slots 0 and 1, and slots 2 and 3 get the placeholder. This loop
                    // assumes four slots, additionAttributeTxt0 to additionAttributeTxt3.
                    for (var i = auctionInfoResponse.addList.Count; i < 4; i++)
                    {
                        container.GetChild("additionAttributeTxt" + i).asTextField.text =
                            $"天赋{i+1}：[color=#846B5F]未激活" ;
                    }
                }
                else
                {
                    // The wing's base attributes come from the wings row, and all four talent
                    // slots get the placeholder.
                    for (int i = 0; i < wingsBean.basics_att.Count; i++)
                    {
                        var wingsBasicsAtt = wingsBean.basics_att[i];
                        GTextField baseText = container.GetChild("baseAttributeTxt" + i).asTextField;
                        var attr= TableManager.GetAttrData(wingsBasicsAtt.attribute);
                        baseText.text =attr.name+ "：" + ColorQualityUtils.GetStrByAttrNum(wingsBasicsAtt.attribute,wingsBasicsAtt.num);
                    }

                    for (var i = 0; i < 4; i++)
                    {
                        container.GetChild("additionAttributeTxt" + i).asTextField.text =
                            $"天赋{i+1}：[color=#846B5F]未激活" ;
                    }
                }
            

            container.m_lockIcon.visible = false;

            // The wing button is set from the equip row's id with the value 1.
            UICommonUtils.SetWingItemBtn(container.m_currentWing,equipCfg.id, 1);
        }

        
    }
}
