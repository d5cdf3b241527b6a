/*
 * Shows a detail panel for one equipment item, looked up by uid, with its name, fight power, base
 * and added attributes, identification and lock state. The bottom buttons are laid out by an
 * open-type flag (0 or 1). Clicks send lock or breakdown requests over the socket or open the
 * comparison view. Server responses and MVC notifications then refresh the lock display, open the
 * resolve view or close the panel. Init must run before OnOpen, because every handler uses the
 * container Init creates. Recycling takes two steps: RecycleEquip saves an Arg and requests a
 * preview, and CheckEquipResolve completes that Arg when the preview arrives.
 */
namespace game
{
    using com.fentavan.mvc;
    using com.fentavan.net.socket;
    using FairyGUI;
    using game.constant;
    using game.fairy;
    using game.model;
    using game.proto;
    using game.protocol;
    using game.tab;
    using game.ui.EquipParticulars;
    using System.Collections.Generic;

    public class EquipDetailsView : FairyBaseView<UI_EquipParticularsView, EquipDB, EquipModule>
    {
        public static readonly string Name = typeof(EquipDetailsView).FullName;

        /// <summary>
        /// Item being shown. OnOpen sets it from the uid and each lock-change notification replaces
        /// it; the click handlers read it, so none of them may run before OnOpen.
        /// </summary>
        private EquipModel equipData;
        /// <summary>
        /// Built by RecycleEquip and completed by CheckEquipResolve; it stays null until a recycle
        /// click, so the preview response only makes sense after one.
        /// </summary>
        private BagResolveView.Arg arg;

        public EquipDetailsView()
        {
            base.resPath = "ui/EquipParticulars";
            this.layer = MvcConst.Top_Layer;
            this.lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            // Registers the component class before the next line creates the instance, so
            // CreateObject returns a UI_EquipParticularsView and the cast inside CreateInstance
            // succeeds.
            game.ui.EquipParticulars.EquipParticularsBinder.BindAll();
            base.InitContainer(UI_EquipParticularsView.CreateInstance());
            this.showBgMask(0.8f, 0, 0, 750, 0x536);
            OnClick(this.container.m_lockBtn.onClick, new EventCallback1(this.LockEquip));
            // Both recycle buttons share one handler; RefreshDownBtn decides which of them the
            // player sees.
            OnClick(this.container.m_unidentifyRecycleBtn.onClick, new EventCallback1(this.RecycleEquip));
            OnClick(this.container.m_recycleBtn.onClick, new EventCallback1(this.RecycleEquip));
            OnClick(this.container.m_comparisonBtn.onClick, new EventCallback1(this.EquipCompairson));
            OnClick(this.container.m_closeBtn.onClick, new EventCallback1(this.CloseOnclick));
        }


        private void LockEquip(EventContext context)
        {
            // The icon mirrors the button's current selected state, and the same state goes to the
            // server as 1 or 0 together with the shown item's server id.
            this.container.m_lockIcon.visible = this.container.m_lockBtn.selected;
            int lockStatus = this.container.m_lockBtn.selected ? 1 : 0;
            SocketRequests.BagEquipLock(lockStatus, this.equipData.severData.id);
            GameLog.WenDebug("当前上锁状态：" + lockStatus);
        }

        /// <summary>
        /// Open parameter: type chooses the layout (0 or 1, as in RefreshDownBtn and RefreshDetail)
        /// and uid selects the equipment from EquipDB; `new` hides an inherited member named Arg.
        /// </summary>
        public new class Arg
        {
            public int type;
            public string uid;
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        /// <param name="param">界面参数对象</param>
        public override void OnOpen(object param)
        {
            // A param that is not an Arg throws InvalidCastException here.
            Arg arg = (Arg)param;
            this.equipData = DB.EquipDB.GetEquipModelByUid(arg.uid);
            this.RefreshDetail(this.equipData, arg.type);
            this.RefreshDownBtn(arg.type);
            // These listeners are registered on each open. Replacing or breaking down equipment
            // closes the view, while the breakdown-preview response continues the recycle flow.
            this.OnMvc(NC.Equip_Recycle, new ListenerMvcEvent(this.RecycleItem));
            this.OnMvc(NC.Lock_Change, new ListenerMvcEvent(this.RefreshLockEquip));
            this.onCmd(CmdConst.S_ReplaceHeroEquip, new CmdResponse(this.CloseView));
            this.onCmd(CmdConst.S_EquipBreakDown, new CmdResponse(this.CloseView));
            this.onCmd(CmdConst.S_ShowBreakDown, new CmdResponse(this.CheckEquipResolve));
        }

        private void CloseView(object data)
        {
            this.Close();
        }

        //接收锁表状态刷新通知
        private void RefreshLockEquip(object data)
        {
            this.equipData = (EquipModel)data;
            // Only a haveLock of exactly 1 counts as locked; any other value shows the item as
            // unlocked.
            this.container.m_lockIcon.visible = this.container.m_lockBtn.selected = this.equipData.severData.haveLock == 1 ? true : false;
            GameLog.WenDebug("细节界面展示上锁状态：" + this.equipData.severData.authenticate);
        }

        private void RecycleItem(object data)
        {
            // The panel closes only when the response msg is 1; any other value leaves it open.
            if (((EquipBreakDownByIdResponse)data).msg == 1)
            {
                this.Close();
            }
        }

        public void RefreshDetail(EquipModel data, int type)
        {
            GComponent additionCom = this.container.m_equipAddCom;
            // authenticate 1 means identified; 0 hides fight power and added attributes behind
            // placeholders.
            int authenticate = data.severData.authenticate;
            string strcolor = ColorQualityUtils.GetColorByQuality(data.severData.quality);
            this.container.m_equipName.SetVar("color", strcolor).SetVar("name", data.equipConfig.name)
                .SetVar("qualityName", ColorQualityUtils.GetQualityNameByQuality(data.severData.quality)).FlushVars();

            // This assignment replaces the text the template variables above produced with the
            // quality-coloured name.
            this.container.m_equipName.text = ColorQualityUtils.GetStrByQuality(data.severData.quality, data.equipConfig.name);
            if (data.severData.authenticate == 1)
            {
                this.container.m_fighttingNum.SetVar("value", data.fightPower1.ToString()).FlushVars();
            }
            else
            {
                this.container.m_fighttingNum.SetVar("value", "？？？").FlushVars();
            }

            this.container.m_equipType.text = UICommonUtils.GetEquipType(data.equipConfig.pos); //装备部位
            this.container.m_restrictLv.text = data.equipConfig.equip_level + "级";//装备限制等级



            // Fixed attribute i is written into child "baseAttributeTxt"+i. The layout declares
            // three such fields (0 to 2), so a fourth fixed attribute would look up a child the
            // layout does not declare.
            for (int i = 0; i < data.severData.fixedList.Count; i++)
            {
                EquipAttributeStruct attr = data.severData.fixedList[i];
                UICommonUtils.SetEquipBaseAttr(this.container.GetChild("baseAttributeTxt" + i), data, attr.attributeId, attr.attributeValue, attr.attributeType);
            }

            for (var i = 0; i < data.severData.addList.Count; i++)
            {
                // Unidentified items show placeholder text and hide the cap line. An authenticate
                // value other than 0 or 1 leaves row i unchanged.
                if (authenticate == 0)
                {
                    additionCom.GetChild("additionAttributeTxt" + i).asTextField.text = "？？？：？？？";
                    additionCom.GetChild("additionAttrDscTxt" + i).visible = false;
                }
                else if (authenticate == 1)
                {
                    EquipAttributeStruct attr = data.severData.addList[i];
                    string strType = "";
                    EquipGood_attribute_typeBean goodBean;

                    // Finds this attribute's entry in the config and shows its cap, coloured by a
                    // grade computed from the value and attr_max. Without a match, the cap line
                    // keeps its previous text.
                    for (int j = 0; j < data.equipConfig.good_attribute_type.Count; j++)
                    {
                        goodBean = data.equipConfig.good_attribute_type[j];
                        if (attr.attributeId == goodBean.attribute)
                        {
                            GameLog.WenDebug(goodBean.attribute + "上限：" + goodBean.attr_max);
                            GameLog.WenDebug(attr.attributeId + "属性值：" + attr.attributeValue);
                            strType = ColorQualityUtils.GetStrByAddAttr(attr.attributeValue, goodBean.attr_max);
                            additionCom.GetChild("additionAttrDscTxt" + i).asTextField.text = ColorQualityUtils.GetStrByColor(strType, "（上限：" + ColorQualityUtils.GetStrByAttrNum(attr.attributeId, goodBean.attr_max) + "）");
                        }
                    }
                    // The attribute line gets its own grade, computed from item id, attribute id
                    // and value; this replaces the grade left over from the cap loop.
                    strType = ColorQualityUtils.GetStrByAddAttr(data.itemConfig.id, attr.attributeId, attr.attributeValue);
                    additionCom.GetChild("additionAttributeTxt" + i).asTextField.text = ColorQualityUtils.GetStrByColor(strType, ColorQualityUtils.GetStrByAttr(attr.attributeId, attr.attributeValue));
                }
            }

            UICommonUtils.SetEquipItemBtn(this.container.m_itemBtn, data);
            GameLog.WenDebug("星等级：" + data.severData.equipStar);
            this.container.m_isIdentifyText.text = data.severData.authenticate == 0 ? "未鉴定" : "已鉴定";
            // The unidentified label and the mask background are shown together, and only when
            // authenticate is 0.
            this.container.m_isIdentifyText.visible = data.severData.authenticate == 0;
            this.container.m_maskBg.visible = this.container.m_isIdentifyText.visible;
            // Type 0 syncs the lock button and icon with haveLock, and type 1 hides the lock
            // frame, icon and button; any other type leaves the lock widgets as they were.
            if (type == 0)
            {
                this.container.m_lockBtn.selected = this.container.m_lockIcon.visible = data.severData.haveLock == 1;
            }
            else if (type == 1) //强化页面不显示"上锁"按钮
            {
                bool haveLock;
                this.container.m_lockFrame.visible = this.container.m_lockIcon.visible = this.container.m_lockBtn.visible = haveLock = false;
            }
        }

        public void CloseOnclick(EventContext context)
        {
            this.Close();
        }

        /// <summary>
        /// 刷新底部按键情况
        /// </summary>
        /// <param name="type">界面类型，0代表背包界面 1代表卸下按钮</param>
        public void RefreshDownBtn(int type)
        {
            if (type == 0)
            {
                // In the bag layout, identified items show the comparison group, while
                // unidentified items show the identify hint and the unidentified-recycle button
                // instead.
                bool flag = this.equipData.severData.authenticate != 0;
                this.container.m_comparisonGroup.visible = flag;
                this.container.m_getEquipisIdentifyTxt.visible = !flag;
                this.container.m_unidentifyRecycleBtn.visible = !flag;
            }
            else if (type == 1)
            {
                bool showComBtn;
                // Type 1 hides comparison, hint and unidentified-recycle controls whatever the
                // identification state.
                this.container.m_comparisonGroup.visible = this.container.m_getEquipisIdentifyTxt.visible = this.container.m_unidentifyRecycleBtn.visible = showComBtn = false;
            }
        }

        /// <summary>
        /// 回收装备
        /// </summary>
        /// <param name="context"></param>
        private void RecycleEquip(EventContext context)
        {
            // A locked item (haveLock 1) is refused with a popup message; haveLock values other
            // than 0 or 1 do nothing.
            if (this.equipData.severData.haveLock == 0)
            {
                List<string> idList = new List<string>();
                idList.Add(this.equipData.severData.id);
                arg = new BagResolveView.Arg() { itemType = 3, type = 1, data = idList }; // itemtype装备 type1：一键回收 2：打开背包查询按钮
                // arg.type is 1, so the ternary sends 2 as the second argument, together with the
                // single item id.
                SocketRequests.ShowBreakDown(((List<string>)arg.data).ToArray(), arg.type == 1 ? 2 : 1, 0);
            }
            else if (this.equipData.severData.haveLock == 1)
            {
                Mvc.Open(MessagePopupView.Name, "不能回收上锁的装备。");
            }

        }

        private void CheckEquipResolve(object data)
        {
            ShowBreakDownResponse res = (ShowBreakDownResponse)data;
            // Fills the saved Arg with the preview's award list and stores the response id on
            // MainDB before opening the resolve view.
            this.arg.awards = res.list;
            DB.MainDB.bagResolveId = res.id;
            Mvc.Open(BagResolveView.Name, arg);
        }

        private void EquipCompairson(EventContext context)
        {
            // Passes the current equipData, which reflects the latest lock-change notification.
            Mvc.Open(EquipComparisonView.Name, new EquipComparisonView.Arg { equipModel = this.equipData });
        }
    }
}
