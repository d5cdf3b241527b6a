/*
 * Drives a blacksmith crafting screen. On open it groups the blacksmith equipment table by smithy
 * type and then by equipment slot, and indexes the eqmatching table by a "level_pos" key. Clicking
 * a smithy button stores the chosen row in blacksmithBean, which every list renderer reads, while
 * the m_equipType controller index picks the slot. Each make button carries an
 * EquipMakeTipView.Arg in its data. ClickMake checks materials, currency and bag space before
 * opening the tip view. EquipMake_Complete and ItemDB_Refresh re-render the lists so counts and
 * grayed states follow inventory changes.
 */
using com.fentavan.mvc;
using DG.Tweening;
using FairyGUI;
using game.fairy;
using game.tab;
using game.ui.EquipMake;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace game
{
    public class EquipMakeView : FairyBaseView<UI_EquipMakeView, object, object>
    {
        /// <summary>
        /// Key passed to Mvc when this view is opened, in the same way MessagePopupView.Name is
        /// used below.
        /// </summary>
        public static readonly string Name = typeof(EquipMakeView).FullName;


        #region Unity Debug Part
        [XLua.BlackList]
        private Dictionary<int, XQBlacksmithBean> blacksmithBeanDic;
        [XLua.BlackList]
        private Dictionary<int, Dictionary<int, List<XQBlacksmithEquipBean>>> makeTypePosDic;
        [XLua.BlackList]
        private Dictionary<string, XQEqmatchingBean> eqmatchingBeanDic;
        [XLua.BlackList]
        private XQBlacksmithBean blacksmithBean;
        #endregion
        public EquipMakeView() : base()
        {
            blacksmithBeanDic = TableManager.GetTable<XQBlacksmithBean>("XQBlacksmith");
            makeTypePosDic = new Dictionary<int, Dictionary<int, List<XQBlacksmithEquipBean>>>();
            eqmatchingBeanDic = new Dictionary<string, XQEqmatchingBean>();
            resPath = "ui/EquipMake";
            layer = MvcConst.Main_Top_Layer;
            lv = MvcConst.View_Lv_2;
        }
        public override void Init()
        {
            // Registers the package's component classes, so it runs before the instance is created
            // and before list items are cast to the UI_ types.
            EquipMakeBinder.BindAll();

            InitContainer(UI_EquipMakeView.CreateInstance());

            container.m_makeTypeList.itemRenderer = MakeTypeListRenderer;
            container.m_consumeList.itemRenderer = ConsumeListRenderer;
            container.m_suitGroupBtn.m_suitIconList.itemRenderer = SuitIconListRenderer;
            container.m_suitGroupBtn.m_suitGroupList.itemRenderer = SuitGroupListRenderer;
            container.m_equipList.itemRenderer = EquipListRenderer;
            container.m_equipType.onChanged.Add(ChangePosEquip);
            container.m_backBtn.onClick.Add(OnBack);

            // These subscriptions are removed again in OnClose.
            OnMvc(NC.EquipMake_Complete, EquipMake_Complete);
            OnMvc(NC.ItemDB_Refresh, ItemDB_Refresh);
        }
        public override void OnClose()
        {
            Mvc.Off(NC.EquipMake_Complete, EquipMake_Complete);
            Mvc.Off(NC.ItemDB_Refresh, ItemDB_Refresh);
        }

        public override void OnOpen(object param)
        {
            // Equipment rows are kept only when their equip data exists and they name at least one
            // smithy type. Each kept row is filed under every smithy type it lists, in the slot
            // given by its equip data.
            List<XQBlacksmithEquipBean> tmpList = TableManager.GetTable<XQBlacksmithEquipBean>("XQBlacksmithEquip").Values.ToList();
            for (int i = 0; i < tmpList.Count; i++)
            {
                var tmp = tmpList[i];
                XQEquipBean tmp2 = TableManager.GetXQEquipData(tmp.eq_id);
                if (tmp2 != null && tmp.blacksmith.Count > 0)
                {
                    for (int j = 0; j < tmp.blacksmith.Count; j++)
                    {
                        var makeType = tmp.blacksmith[j];
                        if (!makeTypePosDic.ContainsKey(makeType))
                        {
                            makeTypePosDic.Add(makeType, new Dictionary<int, List<XQBlacksmithEquipBean>>());
                        }
                        if (!makeTypePosDic[makeType].ContainsKey(tmp2.pos))
                        {
                            makeTypePosDic[makeType].Add(tmp2.pos, new List<XQBlacksmithEquipBean>());
                        }
                        makeTypePosDic[makeType][tmp2.pos].Add(tmp);
                    }
                }
            }

            Dictionary<int, XQEqmatchingBean> eqmatchingBeanDics = TableManager.GetTable<XQEqmatchingBean>("XQEqmatching");
            List<int> eqmat = eqmatchingBeanDics.Keys.ToList();

            for (int i = 0; i < eqmat.Count; i++)
            {
                var tmp = eqmatchingBeanDics[eqmat[i]];
                // A later row with the same level and slot overwrites the earlier one.
                var key = tmp.equip_level + "_" + tmp.pos;
                eqmatchingBeanDic[key] = tmp;
            }
            // Setting numItems runs MakeTypeListRenderer for each smithy, so child 0 exists for
            // the lines below.
            container.m_makeTypeList.numItems = blacksmithBeanDic.Count;
            // The controller index doubles as the slot key into makeTypePosDic, so the screen
            // opens on slot 1.
            container.m_equipType.selectedIndex = 1;
            var item = FairyILRObject.Cast<UI_PosBtn>(container.m_makeTypeList.GetChildAt(0));
            // FireClick only shows the first button as pressed. onClick.Call then runs
            // ClickMakeTypeBtn, which sets blacksmithBean before any renderer that needs it.
            item.FireClick(true, false);
            item.onClick.Call();
        }

        private void MakeTypeListRenderer(int index, GObject item)
        {
            // Row order follows the dictionary's key enumeration. Item index 0 is the row OnOpen
            // selects.
            var list = blacksmithBeanDic.Keys.ToList();
            var tmp = blacksmithBeanDic[list[index]];
            var posBtn = FairyILRObject.Cast<UI_PosBtn>(item);
            // Icon names come from the smithy's camp. Camp 3 gives "camp_3" normally and "camp_31"
            // when selected.
            posBtn.icon = GetEquipMakeUrl("camp_" + tmp.camp);
            posBtn.selectedIcon = GetEquipMakeUrl("camp_" + tmp.camp + "1");
            posBtn.data = tmp.id;
            posBtn.onClick.Add(ClickMakeTypeBtn);
        }
        private void ClickMakeTypeBtn(EventContext context)
        {
            // The button data is the smithy id stored by MakeTypeListRenderer. Ids 1 to 5 each
            // send their own analytics event, and any other id sends none.
            int index = (int)FairyILRObject.Cast<UI_PosBtn>(context.sender).data;
            if (index == 1)
            {
                AnalysisManager.instance.Send("DZ_HBQ");
            }
            else if (index == 2)
            {
                AnalysisManager.instance.Send("DZ_SBQ");
            }
            else if (index == 3)
            {
                AnalysisManager.instance.Send("DZ_MBQ");
            }
            else if (index == 4)
            {
                AnalysisManager.instance.Send("DZ_GBQ");
            }
            else if (index == 5)
            {
                AnalysisManager.instance.Send("DZ_ABQ");
            }

            blacksmithBean = blacksmithBeanDic[index];

            container.m_makeTypeName.text = blacksmithBean.name;
            // Both suit lists show one entry per suit id, so they share the same count.
            container.m_suitGroupBtn.m_suitIconList.numItems = blacksmithBean.Suit.Count;
            container.m_suitGroupBtn.m_suitGroupList.numItems = blacksmithBean.Suit.Count;
            // Shows an empty list when the smithy has no equipment in the selected slot.
            Dictionary<int, List<XQBlacksmithEquipBean>> posDic;
            List<XQBlacksmithEquipBean> posList;
            container.m_equipList.numItems = makeTypePosDic.TryGetValue(blacksmithBean.id, out posDic) && posDic.TryGetValue(container.m_equipType.selectedIndex, out posList) ? posList.Count : 0;
            container.m_consumeList.numItems = blacksmithBean.piece_num.Count;
        }
        /// <summary>
        /// Each piece_num entry is treated as an item id. The slot shows its frame, its icon and
        /// the owned count; when the item lookup returns null, the slot is left untouched.
        /// </summary>
        private void ConsumeListRenderer(int index, GObject item)
        {
            var consItem = FairyILRObject.Cast<UI_ConsumeItem>(item);
            var tmp = TableManager.GetXQItemData(blacksmithBean.piece_num[index]);
            if (tmp != null)
            {
                consItem.m_quality.url = UICommonUtils.GetItemFrameUrl(tmp.quality);
                consItem.m_icon.url = UICommonUtils.GetItemIconUrl(tmp.id);
                consItem.m_title.text = DB.ItemDB.GetCountByTid(tmp.id).ToString();
            }
        }
        private void SuitIconListRenderer(int index, GObject item)
        {
            var iconItem = FairyILRObject.Cast<UI_SuitIcon>(item);
            // Shows the icon for the suit id at this index.
            iconItem.m_icon.url = UICommonUtils.GetEquipSuitUrl(blacksmithBean.Suit[index]);
        }
        private void SuitGroupListRenderer(int index, GObject item)
        {
            var suitGroupItem = FairyILRObject.Cast<UI_SuitGroupItem>(item);
            var tmp = TableManager.GetXQEquipSuitData(blacksmithBean.Suit[index]);
            if (tmp != null)
            {
                suitGroupItem.m_suitIcon.m_icon.url = UICommonUtils.GetEquipSuitUrl(tmp.id);
                suitGroupItem.m_suitName.text = tmp.name;
                suitGroupItem.m_suitDesc.text = tmp.describe;
                // Fills the "piece" template variable in the text field with the suit's piece
                // count.
                suitGroupItem.m_suitPiece.SetVar("piece", tmp.piece_num.ToString()).FlushVars();
            }
        }
        /// <summary>
        /// Reads the same smithy and slot path that set numItems, so the index stays within that
        /// list.
        /// </summary>
        private void EquipListRenderer(int index, GObject item)
        {
            var tmp = makeTypePosDic[blacksmithBean.id][container.m_equipType.selectedIndex][index];
            var equipMakeItem = FairyILRObject.Cast<UI_EquipMakeItem>(item);
            var item1 = TableManager.GetXQItemData(tmp.eq_id);
            var equipData = TableManager.GetXQEquipData(tmp.eq_id);
            equipMakeItem.m_equipName.text = tmp.eq_name;
            equipMakeItem.m_equipMakeIcon.m_icon.url = UICommonUtils.GetEquipIconUrl(item1.icon);
            equipMakeItem.m_equipMakeIcon.m_equipLv.text = equipData.equip_level.ToString();
            XQEqmatchingBean eqmatchingBean = null;
            EquipProbabilityBean equipProbabilityBean = null;
            // m_attr state 0 shows a single primary attribute. State 1 is used when there is no
            // matching row, when there is not exactly one primary attribute, or when the
            // probability row is missing.
            if (eqmatchingBeanDic.ContainsKey(equipData.equip_level + "_" + equipData.pos))
            {
                eqmatchingBean = eqmatchingBeanDic[equipData.equip_level + "_" + equipData.pos];
                if (eqmatchingBean.basics_att_primary.Count != 1)
                {
                    equipMakeItem.m_attr.selectedIndex = 1;
                }
                else if (eqmatchingBean.basics_att_primary.Count == 1)
                {
                    equipProbabilityBean = TableManager.GetEquipProbabilityData(eqmatchingBean.basics_att_primary[0]);

                    if (equipProbabilityBean != null)
                    {
                        equipMakeItem.m_attr.selectedIndex = 0;
                        equipMakeItem.m_attrIcon.icon = UICommonUtils.GetNewAttrIconUrl(equipProbabilityBean.At_id);
                        // Shows the minimum of the first attribute range as the displayed value.
                        equipMakeItem.m_attrValue.text = equipProbabilityBean.attribute_type[0].attr_min.ToString();
                    }
                    else
                    {
                        equipMakeItem.m_attr.selectedIndex = 1;
                    }
                }
            }
            else
            {
                equipMakeItem.m_attr.selectedIndex = 1;
            }

            // Only the first material cost is used. m_lack becomes 1 when owned stock is below one
            // make's need, and that flag grays both buttons.
            int itemid = tmp.costItem[0].itemid;
            int itemnum = tmp.costItem[0].itemnum;
            XQItemBean consItem = TableManager.GetXQItemData(itemid);
            equipMakeItem.m_consumeQuality.url = UICommonUtils.GetItemFrameUrl(consItem.quality);
            equipMakeItem.m_consumeIcon.url = UICommonUtils.GetItemIconUrl(itemid);
            equipMakeItem.m_consumeAmount.text = itemnum.ToString();
            equipMakeItem.m_lack.selectedIndex = DB.ItemDB.GetCountByTid(itemid) >= itemnum ? 0 : 1;

            // The second cost is the currency compared against DB.goldCurrency. With itemnum2 =
            // 500, the ten button shows 5000 and needs at least 5000 to stay ungrayed.
            int itemid2 = tmp.costItem2[0].itemid2;
            int itemnum2 = tmp.costItem2[0].itemnum2;

            equipMakeItem.m_oneBtn.m_type.selectedIndex = 0;
            equipMakeItem.m_oneBtn.m_coinIcon.url = UICommonUtils.GetItemIconUrl(itemid2);
            equipMakeItem.m_oneBtn.m_coinNum.text = itemnum2.ToString();
            equipMakeItem.m_oneBtn.grayed = (DB.goldCurrency < itemnum2) || equipMakeItem.m_lack.selectedIndex == 1;
            // num is 0 for the single make and 1 for the ten-make button. attr copies the m_attr
            // state so the tip view knows whether a primary attribute was shown.
            equipMakeItem.m_oneBtn.data = new EquipMakeTipView.Arg() { type = blacksmithBean.id, num = 0, attr = equipMakeItem.m_attr.selectedIndex, blacksmithEquipBean = tmp, equipProbabilityBean = equipProbabilityBean, equipBean = equipData };
            equipMakeItem.m_oneBtn.onClick.Add(ClickMake);

            equipMakeItem.m_tenBtn.m_type.selectedIndex = 1;
            equipMakeItem.m_tenBtn.m_coinIcon.url = UICommonUtils.GetItemIconUrl(itemid2);
            equipMakeItem.m_tenBtn.m_coinNum.text = (itemnum2 * 10).ToString();
            equipMakeItem.m_tenBtn.grayed = (DB.goldCurrency < itemnum2 * 10) || equipMakeItem.m_lack.selectedIndex == 1;
            equipMakeItem.m_tenBtn.data = new EquipMakeTipView.Arg() { type = blacksmithBean.id, num = 1, attr = equipMakeItem.m_attr.selectedIndex, blacksmithEquipBean = tmp, equipProbabilityBean = equipProbabilityBean, equipBean = equipData };
            equipMakeItem.m_tenBtn.onClick.Add(ClickMake);
        }

        private void ClickMake(EventContext context)
        {
            UI_MakeBtn makeBtn = FairyILRObject.Cast<UI_MakeBtn>(context.sender);
            // The button's m_type controller gives the multiplier: state 0 makes 1, any other
            // state makes 10.
            int makeNum = makeBtn.m_type.selectedIndex == 0 ? 1 : 10;
            EquipMakeTipView.Arg arg = (EquipMakeTipView.Arg)makeBtn.data;
            if (arg.num == 1)
            {
                AnalysisManager.instance.Send("DZ_DZAN10", "装备属性Id", arg.type, "装备等级", arg.equipBean.equip_level);
            }
            else
            {
                AnalysisManager.instance.Send("DZ_DZAN01", "装备属性Id", arg.type, "装备等级", arg.equipBean.equip_level);
            }

            // Checks run in order (materials, then currency, then bag space), and the first one
            // that fails opens its popup and stops. With itemnum = 3 and a ten make, at least 30
            // items are needed.
            int itemid = arg.blacksmithEquipBean.costItem[0].itemid;
            int itemnum = arg.blacksmithEquipBean.costItem[0].itemnum;

            int itemnum2 = arg.blacksmithEquipBean.costItem2[0].itemnum2;

            if (DB.ItemDB.GetCountByTid(itemid) < itemnum * makeNum)
            {
                Mvc.Open(MessagePopupView.Name, "材料不足");
                return;
            }

            if (DB.goldCurrency < itemnum2 * makeNum)
            {
                Mvc.Open(MessagePopupView.Name, "银币不足");
                return;
            }
            // Free bag slots are the grid count minus the equipment held. Zero or fewer opens the
            // bag tip view instead of making anything.
            if ((DB.NewEquipDB.BagGridCount - DB.NewEquipDB.GetEquipList().Count) <= 0)
            {
                Mvc.Open(EquipMakeBagTipView.Name, null);
                return;
            }
            // The same Arg is stored on NewEquipDB and passed to the tip view, so code reading
            // NewEquipDB later sees the pending make.
            DB.NewEquipDB.equipMakeArg = (EquipMakeTipView.Arg)makeBtn.data;
            Mvc.Open(EquipMakeTipView.Name, (EquipMakeTipView.Arg)makeBtn.data);
        }

        private void ChangePosEquip(EventContext context)
        {
            // Does nothing while the smithy list reports no selection.
            if (container.m_makeTypeList.selectedIndex == -1)
            {
                return;
            }
            Dictionary<int, List<XQBlacksmithEquipBean>> posDic;
            List<XQBlacksmithEquipBean> posList;
            // Missing smithy or slot entries give an empty list instead of an exception, matching
            // ClickMakeTypeBtn.
            container.m_equipList.numItems = makeTypePosDic.TryGetValue(blacksmithBean.id, out posDic) && posDic.TryGetValue(container.m_equipType.selectedIndex, out posList) ? posList.Count : 0;
        }
        private void OnBack(EventContext context)
        {
            AnalysisManager.instance.Send("DZ_FH");
            Close();
        }

        public static string GetEquipMakeUrl(string url)
        {
            return "ui://EquipMake/" + url;
        }


        private void EquipMake_Complete(object data)
        {
            // Re-rendering both lists after a make refreshes the owned counts, the m_lack flags
            // and the grayed states of the make buttons.
            container.m_equipList.numItems = makeTypePosDic[blacksmithBean.id][container.m_equipType.selectedIndex].Count;
            container.m_consumeList.numItems = blacksmithBean.piece_num.Count;

        }
        private void ItemDB_Refresh(object data)
        {
            // Same refresh as EquipMake_Complete, run whenever item data changes.
            container.m_equipList.numItems = makeTypePosDic[blacksmithBean.id][container.m_equipType.selectedIndex].Count;
            container.m_consumeList.numItems = blacksmithBean.piece_num.Count;
        }

    }

    /// <summary>
    /// Plain data holder. The constructor sets only the equipment list and the bag flag, so the ids
    /// stay 0 and isConcealWear stays false until assigned.
    /// </summary>
    public class EquipSizerData
    {
        public int suitId;
        public int mainAttrId;
        public int addAttrId1;
        public int addAttrId2;
        public List<NewEquipModel> equipList;
        public bool isConcealWear;
        public bool isBagOpen;

        public EquipSizerData(List<NewEquipModel> equipModels, bool isBagOpen)
        {
            equipList = equipModels;
            this.isBagOpen = isBagOpen;
        }
    }
}
