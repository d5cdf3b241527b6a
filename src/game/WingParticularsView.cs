/*
 * Shows the details of a single wing, found by uid when the view opens. The same view has two
 * layouts chosen by type: 0 shows the lock control and 1 hides it. Locking sends a request, and a
 * Lock_Change notice syncs the icon afterward. Recycling is two steps: RecycleWing saves a
 * BagResolveView.Arg and asks the server for a breakdown preview, and the S_ShowBreakDown reply
 * opens the resolve view with that saved Arg. The view also closes itself when the server reports
 * an equip replacement or a breakdown.
 */
using game.constant;
using game.fairy;
using FairyGUI;
using game.model;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using UnityEngine;
using game.protocol;
using game.proto;

namespace game
{
    public class WingParticularsView : FairyBaseView<game.ui.WingParticulars.UI_WingParticularsView, EquipDB, EquipModule>
    {
        public static readonly string Name = typeof(WingParticularsView).FullName;
        
        public class Arg
        {
            public int type;
            public string uid;
        }

        private EquipModel wingData;
        //分解界面data
        private BagResolveView.Arg arg;
        public WingParticularsView()
        {
            resPath = "ui/WingParticulars";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            game.ui.WingParticulars.WingParticularsBinder.BindAll();
            InitContainer(game.ui.WingParticulars.UI_WingParticularsView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            OnClick(container.m_lockBtn.onClick, LockWing);
            OnClick(container.m_unidentifyRecycleBtn.onClick, RecycleWing);
            OnClick(container.m_recycleBtn.onClick, RecycleWing);
            OnClick(container.m_comparisonBtn.onClick, WingCompairson);
            OnClick(container.m_closeBtn.onClick, CloseOnclick);
        }

        public override void OnOpen(object param)
        {
            // These listeners are registered on every open, not in Init, and they also tie the
            // view's lifetime to the server replies.
            OnMvc(NC.Lock_Change, RefreshLockEquip);
            onCmd(CmdConst.S_ReplaceHeroEquip, CloseView);
            onCmd(CmdConst.S_EquipBreakDown, CloseView);
            onCmd(CmdConst.S_ShowBreakDown, CheckEquipResolve);
            // This is a local of this view's own Arg type, separate from the BagResolveView.Arg
            // field of the same name.
            Arg arg = (Arg)param;
            this.wingData = DB.EquipDB.GetEquipModelByUid(arg.uid);
            RefreshDetail(this.wingData, arg.type);
        }

        public void RefreshDetail(EquipModel data, int type)
        {
            // Quality color uses the wing config, while the name, slot and level requirement come
            // from the equip config.
            string colorValue = ColorQualityUtils.GetColorByQuality(data.wingConfig.quality);
            int targetEquipPos = data.equipConfig.pos;
            GameLog.WenDebug("位置：" + targetEquipPos);
            container.m_equipName.SetVar("color", colorValue).SetVar("name", data.equipConfig.name).FlushVars();
            container.m_quality.text = ColorQualityUtils.GetQualityNameByQuality(data.GetQuality());
            container.m_equipType.text = UICommonUtils.GetEquipType(targetEquipPos);
            container.m_restrictLv.SetVar("value", data.equipConfig.equip_level.ToString()).FlushVars();
            container.m_fighttingNum.SetVar("value", data.fightPower1.ToString()).FlushVars();
            //基础属性值
            for (int i = 0; i < data.severData.fixedList.Count; i++)
            {
                // Each fixed attribute fills the child named baseAttributeTxt plus its index, so a
                // layout child must exist for every entry in fixedList.
                EquipAttributeStruct attributeStruct = data.severData.fixedList[i];
                GTextField attribute = container.GetChild("baseAttributeTxt" + i.ToString()).asTextField;
                game.tab.AttrBean attributeConfig = TableManager.GetAttrData(attributeStruct.attributeId);
                attribute.text = attributeConfig.name + "：" + ColorQualityUtils.GetStrByAttrNum(attributeStruct.attributeId, attributeStruct.attributeValue);
            }
            //提升属性值
            for (int i = 0; i < data.severData.addList.Count; i++)
            {
                // Here attributeId is a wing-skill id. The skill row gives the real attribute id,
                // and its level picks the text color.
                EquipAttributeStruct attributeStruct = data.severData.addList[i];
                GameLog.WenDebug("属性id：" + attributeStruct.attributeId);
                var wingsConfig = TableManager.GetWingsSkillData(attributeStruct.attributeId);
                game.tab.AttrBean attributeConfig = TableManager.GetAttrData(wingsConfig.attr_id);
                string textColor=TableManager.GetEquipQualityTinctData(wingsConfig.level).color_value;
                container.GetChild("additionAttributeTxt" + i).asTextField.text = string.Format("天赋{0}：[color={1}]{2}+{3}", i+1, textColor,  attributeConfig.name, ColorQualityUtils.GetStrByAttrNum(attributeConfig.id, attributeStruct.attributeValue));
            }
            //未开启属性
            for (int j = data.severData.addList.Count; j < 4; j++)
            {
                // There are four talent slots (indices 0 to 3). Example: two entries in addList
                // fill slots 0 and 1, and slots 2 and 3 show the inactive text.
                container.GetChild("additionAttributeTxt" + j).asTextField.text = "天赋" + (j+1) + "：" + "[color=#846B5F]未激活";
            }
            //装备的icon
            UICommonUtils.SetWingItemBtn(container.m_currentWing, data);
            //一个界面两种显示，暂时归类到一个的界面中
            container.m_button.selectedIndex = type;
            // Type 0 shows the lock state from haveLock == 1, and type 1 hides the lock frame,
            // icon and button; any other type changes none of them.
            if (type == 0)
            {
                container.m_lockIcon.visible = container.m_lockBtn.selected = data.severData.haveLock == 1;
            }
            else if (type == 1)
            {
                container.m_lockFrame.visible = container.m_lockIcon.visible = container.m_lockBtn.visible = false;
            }
        }
        //展示分解翅膀界面
        void CheckEquipResolve(object data)
        {
            // Copies the preview awards into the Arg saved by RecycleWing and stores the response
            // id in MainDB before the resolve view opens.
            var res = (ShowBreakDownResponse)data;
            arg.awards = res.list;
            DB.MainDB.bagResolveId = res.id;
            Mvc.Open(BagResolveView.Name, arg);
        }
        //同步锁状态
        void RefreshLockEquip(object data)
        {
            // Replaces wingData with the model carried by the notice, so later recycle and lock
            // calls use the updated state.
            wingData = (EquipModel)data;
            container.m_lockIcon.visible = container.m_lockBtn.selected = this.wingData.severData.haveLock == 1;
            GameLog.WenDebug("细节界面展示上锁状态：" + wingData.severData.authenticate);
        }

        void CloseView(object data)
        {
            Close();
        }

        void CloseOnclick(EventContext context)
        {
            Close();
        }

        void WingCompairson(EventContext context)
        {
            Mvc.Open(WingCompareView.Name, new WingCompareView.Arg(){
                equipModel = this.wingData
            });
        }
        //分解翅膀
        void RecycleWing(EventContext context)
        {
            // Only haveLock 0 sends a request and haveLock 1 shows a message; any other value does
            // nothing.
            if (wingData.severData.haveLock == 0)
            {
                var equipStrList = new System.Collections.Generic.List<string>();
                equipStrList.Add(wingData.severData.id);
                //itemType装备=0,翅膀=4,宠物=5
                arg =new BagResolveView.Arg {itemType = 4, type = 1, data = equipStrList };

                // arg.type was just set to 1, so the second argument is 2, and the wing's slot
                // from equipConfig.pos is sent as well.
                SocketRequests.ShowBreakDown(((System.Collections.Generic.List<string>)arg.data).ToArray(), arg.type == 1 ? 2 : 1, wingData.equipConfig.pos);
            }
            else if (wingData.severData.haveLock == 1)
            {
                Mvc.Open(MessagePopupView.Name, "不能回收上锁的翅膀。");
            }
        }

        //上锁或解锁翅膀
        void LockWing(EventContext context)
        {
            // Uses the button's current selected state as the lock request and updates the icon
            // before the server replies; RefreshLockEquip syncs it again when the Lock_Change
            // notice arrives.
            container.m_lockIcon.visible = container.m_lockBtn.selected;
            int temp = container.m_lockBtn.selected ? 1 : 0;
            SocketRequests.BagEquipLock(temp, wingData.severData.id);
            GameLog.WenDebug("当前上锁状态：" + temp);
        }
    }
}
