/*
 * Shows the equipment results of a ten-item craft as a list the player can pick from, and lets
 * them lock or sell-preview the picked items or start another craft. OnOpen copies the bag ids
 * from its Arg into equipBagIds, and RefreshEquipList redraws the list from them. Each rendered
 * item stores its bag id so ClickEquip can toggle it in chooseBagIds. After a sale, the
 * sell-finish handler drops the chosen ids from equipBagIds before the refresh clears the
 * selection. The remake button reuses the craft settings loaded in OnOpen.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.ui.EquipMake;
using System.Collections.Generic;
using XLua;

namespace game
{
    [Hotfix]
    public class EquipMakeTenView : FairyBaseView<UI_EquipMakeTenView, object, object>
    {
        [XLua.BlackList]
        public static readonly string Name = typeof(EquipMakeTenView).FullName;

        public class Arg
        {
            public int type;
            public List<string> equipBagIds;
        }

        /// <summary>
        /// Bag ids shown in the list, in display order; the renderer indexes into this list.
        /// </summary>
        private List<string> equipBagIds = new List<string>();
        /// <summary>
        /// Bag ids the player has toggled on; cleared on every list refresh.
        /// </summary>
        private List<string> chooseBagIds = new List<string>();
        private Arg _arg;
        /// <summary>
        /// Set only when the view opens with type 0, so the remake button passes null for any other
        /// type.
        /// </summary>
        private EquipMakeTipView.Arg equipMakeArg;

        public EquipMakeTenView()
        {
            resPath = "ui/EquipMake";
            layer = MvcConst.Main_Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            EquipMakeBinder.BindAll();
            InitContainer(UI_EquipMakeTenView.CreateInstance());
            container.m_equipList.itemRenderer = EquipListRenderer;
            container.m_type.onChanged.Add(OnChangeType);
            container.m_confirmBtn.onClick.Add(OnBack);
            container.m_remakeBtn.onClick.Add(OnRemakeEquip);
            container.m_lockBtn.onClick.Add(OnLock);
            container.m_sellBtn.onClick.Add(OnSellPreview);
            // Handlers registered here are removed in OnClose with Mvc.Off, so the two lists must
            // stay in step.
            OnMvc(NC.SellEquipFinish, SellEquipFinish);
            OnMvc(NC.EquipMake_Lock, EquipMake_Lock);
        }

        [DoNotGen]
        public override void OnClose()
        {
            Mvc.Off(NC.SellEquipFinish, SellEquipFinish);
            Mvc.Off(NC.EquipMake_Lock, EquipMake_Lock);
        }

        public override void OnOpen(object param)
        {
            showBgMask(0.8f, 0, 0, 750, 1334);
            _arg = (Arg)param;
            // Appends to what is already in the list rather than replacing it.
            equipBagIds.AddRange(_arg.equipBagIds);
            container.m_title.selectedIndex = _arg.type;
            if (_arg.type == 0)
            {
                equipMakeArg = DB.NewEquipDB.equipMakeArg;
                int itemid2 = equipMakeArg.blacksmithEquipBean.costItem2[0].itemid2;
                int itemnum2 = equipMakeArg.blacksmithEquipBean.costItem2[0].itemnum2;
                container.m_remakeBtn.icon = UICommonUtils.GetItemIconUrl(itemid2);
                // A num of 0 means one craft and anything else means ten, so a cost of 5 shows as
                // 50 for the ten-craft.
                container.m_remakeBtn.m_amount.text = equipMakeArg.num == 0 ? itemnum2.ToString() : (itemnum2 * 10).ToString();
            }
            RefreshEquipList();
        }

        private void OnBack(EventContext context)
        {
            Close();
        }

        private void EquipListRenderer(int index, GObject item)
        {
            UI_EquipItem equipItem = FairyILRObject.Cast<UI_EquipItem>(item);
            NewEquipModel newEquipModel = DB.NewEquipDB.GetEquip(equipBagIds[index]);
            equipItem.m_equipIcon.m_quality.url = UICommonUtils.GetEquipFrameUrl(newEquipModel.quality);
            equipItem.m_equipIcon.m_icon.url = UICommonUtils.GetEquipIconUrl(newEquipModel.icon);
            equipItem.m_equipIcon.m_equipLv.text = newEquipModel.lv.ToString();
            equipItem.m_equipIcon.m_suitIcon.url = UICommonUtils.GetEquipSuitUrl(newEquipModel.suitTid);
            equipItem.m_score.text = newEquipModel.fightPower.ToString();
            equipItem.m_attrIcon.url = UICommonUtils.GetNewAttrIconUrlLight(newEquipModel.mainAttr.tid);
            // Percent values are stored as fractions: 0.153 becomes 15.3, rounds to 15 and shows
            // as "15%"; other units show the raw value.
            equipItem.m_attrValue.text = newEquipModel.currentMainAttr.unit == "%" ? $"{System.Math.Round(newEquipModel.currentMainAttr.value * 100d)}%" : $"{newEquipModel.currentMainAttr.value}";
            equipItem.m_attrList.numItems = newEquipModel.assistantAttrList.Count;
            for (int i = 0; i < newEquipModel.assistantAttrList.Count; i++)
            {
                var attrItem = FairyILRObject.Cast<UI_AttrItem>(equipItem.m_attrList.GetChildAt(i));
                attrItem.m_attrIcon.url = UICommonUtils.GetNewAttrIconUrlLight(newEquipModel.assistantAttrList[i].tid);
                attrItem.m_attrValue.text = newEquipModel.assistantAttrList[i].unit == "%" ? $"{System.Math.Round(newEquipModel.assistantAttrList[i].value * 100d)}%" : $"{newEquipModel.assistantAttrList[i].value}";
            }
            equipItem.m_lock.visible = newEquipModel.haveLock == 1;
            // Items can be picked only while the type controller is on index 1, and locked items
            // stay untouchable and masked there.
            equipItem.touchable = container.m_type.selectedIndex == 1 && newEquipModel.haveLock == 0;
            equipItem.m_mask.visible = container.m_type.selectedIndex == 1 && newEquipModel.haveLock == 1;
            // The bag id rides on the item so the click handler can find which equipment was
            // tapped.
            equipItem.data = equipBagIds[index];
            equipItem.onClick.Add(ClickEquip);
        }

        private void ClickEquip(EventContext context)
        {
            string bagId = FairyILRObject.Cast<UI_EquipItem>(context.sender).data.ToString();
            // Toggles the item: a second tap removes it from the selection.
            if (chooseBagIds.Contains(bagId))
            {
                chooseBagIds.Remove(bagId);
            }
            else
            {
                chooseBagIds.Add(bagId);
            }
            RefreshBottomStatus();
        }

        private void RefreshBottomStatus()
        {
            container.m_choice.SetVar("choice", chooseBagIds.Count.ToString()).FlushVars();
            // Both buttons follow the list's own selectedIndex rather than chooseBagIds.
            // RefreshEquipList sets it to -1, so they are disabled after each refresh.
            container.m_lockBtn.enabled = container.m_equipList.selectedIndex != -1;
            container.m_sellBtn.enabled = container.m_equipList.selectedIndex != -1;
        }

        private void OnChangeType(EventContext context)
        {
            RefreshEquipList();
        }

        //锁定
        private void OnLock(EventContext context)
        {
            if (chooseBagIds.Count == 0)
            {
                return;
            }
            // Nothing is removed here; the list is redrawn when the EquipMake_Lock notification
            // arrives.
            SocketRequests.BlacksmithLock(1, chooseBagIds);
        }

        //出售预览
        private void OnSellPreview(EventContext context)
        {
            if (chooseBagIds.Count == 0)
            {
                return;
            }
            SocketRequests.ShowSellAcquire(chooseBagIds.ToArray(), 2);
        }

        /// <summary>
        /// Relies on chooseBagIds still holding the sold selection. RefreshEquipList clears it only
        /// afterwards, so the removal must come first.
        /// </summary>
        private void SellEquipFinish(object data)
        {
            for (int i = 0; i < chooseBagIds.Count; i++)
            {
                equipBagIds.Remove(chooseBagIds[i]);
            }
            RefreshEquipList();
        }

        private void EquipMake_Lock(object data)
        {
            RefreshEquipList();
        }

        private void RefreshEquipList()
        {
            // Setting numItems makes the list re-run EquipListRenderer for each index.
            container.m_equipList.numItems = equipBagIds.Count;
            container.m_equipList.selectedIndex = -1;
            chooseBagIds.Clear();
            RefreshBottomStatus();
        }

        private void OnRemakeEquip(EventContext context)
        {
            // The view closes before the bag check, so a full bag leaves only the bag tip open.
            // For example, 100 grids holding 100 items leaves 0 free slots.
            Close();
            if (DB.NewEquipDB.BagGridCount - DB.NewEquipDB.GetEquipList().Count <= 0)
            {
                Mvc.Open(EquipMakeBagTipView.Name);
                return;
            }
            Mvc.Open(EquipMakeTipView.Name, equipMakeArg);
        }
    }
}
