/*
 * Shows one piece of a hero's equipment in a three-tab window: level strengthening, star advancing
 * by feeding props and other equipment as experience, and rerolling (washing) extra attributes
 * with some slots locked. OnOpen registers server-response handlers, RefreshData loads
 * currentEquip and the hero's other equipment for left/right browsing, and RefreshView draws the
 * selected tab. Advance selections are kept both in each EquipAndPropItem.selectCount and in
 * selectItemDic, which GetAllExp sums into currentAddExp. Wash locks live only in the selected
 * state of the six oldWashAttr buttons. RefreshData must run before any drawing method, since they
 * all read currentEquip and arg.HeroUpModel.
 */
using DG.Tweening;
using FairyGUI;
using com.fentavan.manager;
using com.fentavan.mvc;
using game.constant;
using game.fairy;
using game.model;
using game.protocol;
using game.proto;
using game.tab;
using game.ui.Common;
using game.ui.HeroEquipDetails;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Script.game.constant;
using UnityEngine.SceneManagement;

namespace game
{
    /// <summary>
    /// Window for a single equipped item; the two object type arguments mean it takes no typed open
    /// or close data beyond the Arg passed to OnOpen.
    /// </summary>
    public class HeroEquipDetailsView : FairyBaseView<UI_HeroEquipDetailsView, object, object>
    {
        /// <summary>
        /// 界面名字空间，界面类名
        /// </summary>
        public static readonly string Name = typeof(HeroEquipDetailsView).FullName;

        /// <summary>
        /// 传递参数
        /// </summary>
        public class Arg
        {
            /// <summary>
            /// Only its severData.id is read by RefreshData, which then reloads the model from
            /// DB.EquipDB; ShowOtherEquip replaces it when the user browses.
            /// </summary>
            public EquipModel equipModel;
            /// <summary>
            /// Overwritten by RefreshData with the hero that currently wears currentEquip, so the
            /// value passed in at open time is not kept.
            /// </summary>
            public HeroUpModel HeroUpModel;
        }

        /// <summary>
        /// 培养材料
        /// </summary>
        public class EquipAndPropItem
        {
            /// <summary>
            /// Item table id; stays -1 only if an entry is built without one. For equipment entries
            /// it is the item config id of that equipment.
            /// </summary>
            public int tid = -1;
            /// <summary>
            /// Quality used for the frame and for the confirmation check in Cultivate; for props it
            /// comes from the item table, for equipment from the server data.
            /// </summary>
            public int quality;
            /// <summary>
            /// Bag count for props and 1 for equipment, so an equipment entry can be selected at
            /// most once.
            /// </summary>
            public int amount;
            /// <summary>
            /// How many of this material are selected; kept equal to its value in selectItemDic by
            /// every method that changes it.
            /// </summary>
            public int selectCount;
            /// <summary>
            /// Empty for props; for equipment it holds the bag uid, which is also that entry's key
            /// in selectItemDic.
            /// </summary>
            public string uid = "";

            /// <summary>
            /// Looks the bean up again on each call; type 3 marks equipment throughout this view.
            /// </summary>
            public ItemBean GetItemBean()
            {
                return TableManager.GetItemData(tid);
            }
        }

        /// <summary>
        /// 界面
        /// </summary>
        public override void Init()
        {
            // Binders must be registered before CreateInstance so the generated component classes
            // are used for the children.
            HeroEquipDetailsBinder.BindAll();
            InitContainer(UI_HeroEquipDetailsView.CreateInstance());
            // Dark background mask at 0.8 alpha covering a 750 by 1334 area.
            showBgMask(0.8f, 0, 0, 750, 1334);
            // Buttons are wired before the lists get their renderers; both only need the container
            // created above.
            InitBtns();
            InitThisView();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public HeroEquipDetailsView()
        {
            // Resource package path loaded for this view.
            resPath = "ui/HeroEquipDetails";
            lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        /// <summary>
        /// Set in OnOpen and read by RefreshData, OnClose, DisChanrge and ReplaceEquip, so OnOpen
        /// must run before any of them.
        /// </summary>
        private Arg arg;
        /// <summary>
        /// The hero's equipment, sorted, used only to find the neighbours of currentEquip.
        /// </summary>
        private List<EquipModel> equipModels = new List<EquipModel>();
        /// <summary>
        /// The item being shown; every tab reads it, and RefreshData replaces it with a fresh model
        /// from the DB.
        /// </summary>
        private EquipModel currentEquip;
        /// <summary>
        /// Neighbours in equipModels for the left and right buttons; both null when the hero has
        /// one item, both the same item when there are two.
        /// </summary>
        private EquipModel lastEquip;
        private EquipModel nextEquip;

        /// <summary>
        /// Advance materials shown in m_advanceList: three fixed props followed by equipment that
        /// can be consumed.
        /// </summary>
        private List<EquipAndPropItem> equipAndPropItems = new List<EquipAndPropItem>();
        /// <summary>
        /// Selected advance materials: key is the tid as text for props and the uid for equipment,
        /// value is the selected count. Entries are removed at zero, so Count 0 means nothing is
        /// selected.
        /// </summary>
        Dictionary<string, int> selectItemDic = new Dictionary<string, int>();

        /// <summary>
        /// Bag items whose config matches the current wash cost item; this is the list WashRender
        /// draws.
        /// </summary>
        private List<ItemModel> washItemList = new List<ItemModel>();

        /// <summary>
        /// Star level at the last progress bar draw or cultivate request; RefreshProgressBar
        /// compares it with the new star to tell whether a star was gained.
        /// </summary>
        private int tempStar;
        /// <summary>
        /// Experience that the current selections would add; GetAllExp resets and recomputes it, so
        /// read it only after a GetAllExp call.
        /// </summary>
        private int currentAddExp;

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitThisView()
        {
            // Each of the six old wash attribute slots toggles a lock when clicked; the selected
            // flag is the lock state.
            for (var i = 0; i < 6; i++)
                container.GetChild("oldWashAttr" + i).onClick.Set(LockEquipAttr);

            // This local refers to the UI list, separate from the advance material data.
            var advanceList = container.m_advanceList;
            advanceList.itemRenderer = AdvanceRender;
            // Virtual lists create items only when numItems is set, and the renderers read the
            // backing lists by index, so those lists must be filled before numItems changes.
            advanceList.SetVirtual();

            // This local is the UI list component, not the washItemList field of items.
            var washItemList = container.m_washItemList;
            washItemList.itemRenderer = WashRender;
            washItemList.SetVirtual();
        }

        /// <summary>
        /// 界面打开方法
        /// </summary>
        /// <param name="param"></param>
        public override void OnOpen(object param)
        {
            // Strengthen responses and bag removal pushes both lead to a full reload and redraw.
            onCmd(CmdConst.S_IntensifyHeroEquip, RefreshCurrentEquip);
            onCmd(CmdConst.S_CultivateHeroEquip, CultivaHeroEquip);
            onCmd(CmdConst.S_SophisticationHeroEquip, SophisticationHeroEquip);
            onCmd(CmdConst.S_ReplaceEquipAttribute, ReplaceEquipAttribute);
            // Unequipping or swapping the item makes this view's subject invalid, so both
            // responses close the window.
            onCmd(CmdConst.S_DisboardHeroEquip, CloseThisView);
            onCmd(CmdConst.S_ReplaceHeroEquip, CloseThisView);
            onCmd(CmdConst.S_PushRemoveEquipBagId, RefreshCurrentEquip);

            // arg must be set before RefreshData, which reads arg.equipModel and writes
            // arg.HeroUpModel.
            arg = (Arg)param;
            RefreshData();
            // Baseline star so the first cultivate response can detect a star-up.
            tempStar = currentEquip.severData.equipStar;
            SetHeroUpView();
            RefreshView();
            // Marks tab 0 as the last tab for TabRedDispose.
            lastTabIndex = 0;
        }

        /// <summary>
        /// 设置英雄装备界面
        /// </summary>
        private void SetHeroUpView()
        {
            // The hero is found by the equipment uid, so after browsing to another item the avatar
            // still matches its wearer.
            var model = DB.HeroDB.GetHeroByEquipUID(currentEquip.severData.id);

            UICommonUtils.SetHeroAvatar(container.m_heroAvatar, model);
            // Equipment name colored by its quality.
            container.m_equipName.text = ColorQualityUtils.GetStrByQuality(currentEquip.severData.quality, currentEquip.itemConfig.name);
        }

        /// <summary>
        /// 培养装备返回
        /// </summary>
        /// <param name="data"></param>
        private void CultivaHeroEquip(object data)
        {
            // Reloads the equipment first so equipStar and startProgress reflect the server
            // result.
            var response = (CultivateHeroEquipResponse)data;
            RefreshData();
            RefreshAdvanceListData();
            SetCurrentEuqipItem();
            // RefreshData cleared selectItemDic, so the added experience is reset to match the
            // empty selection.
            currentAddExp = 0;
            // Type 1 makes SetAdvanceView animate the bar to the server's startProgress instead of
            // setting it directly.
            SetAdvanceView(1, response.startProgress);
            SetRedPoint();
        }

        /// <summary>
        /// 刷新当前装备
        /// </summary>
        /// <param name="data"></param>
        private void RefreshCurrentEquip(object data)
        {
            // Full reload and redraw of the active tab after a strengthen response or a bag
            // removal push.
            RefreshData();
            RefreshView();
            SetRedPoint();
        }


        /// <summary>
        /// 洗炼
        /// </summary>
        /// <param name="d"></param>
        private void SophisticationHeroEquip(object d)
        {
            // Runs after a wash response; currentEquip is assumed to already carry the new
            // washList in its server data.
            var equipModel = currentEquip;

            for (var i = 0; i < 6; i++)
            {
                var newWashView = FairyILRObject.Cast<UI_EquipWashAttrItem>(container.GetChild($"newWashAttr{i}"));
                var oldWashView = FairyILRObject.Cast<UI_EquipWashAttrItem>(container.GetChild($"oldWashAttr{i}"));

                // A slot shows a new attribute only when washList has an entry at that index;
                // every other slot is hidden.
                if (i < equipModel.severData.washList.Count)
                {
                    newWashView.visible = true;

                    // 获取洗炼装备属性
                    var washAttr = equipModel.severData.washList[i];

                    // Writes colored text and a "(最高)" suffix when the rolled value is the
                    // maximum.
                    SetWashAttr(newWashView, washAttr.attributeId, washAttr.attributeValue, equipModel);

                    // 旧属性是否已选择，显示新属性锁
                    newWashView.m_lock.visible = oldWashView.selected;
                }
                else if (i < equipModel.severData.addList.Count)
                {
                    newWashView.visible = false;
                }
                else
                {
                    newWashView.visible = false;
                }
            }


            // The cost row is chosen by how many attributes are locked, so locking more changes
            // both item and count.
            var baptizeData = TableManager.GetEquipBaptizeData(GetLockAttrCount());
            TableManager.GetItemData(baptizeData.costItemTID);

            var count = DB.BagDB.GetAmountByTID(baptizeData.costItemTID);
            var needCount = baptizeData.costItemCount;
            // Red when the bag holds fewer than needed, green otherwise; the same pair of colors
            // marks shortage everywhere in this view.
            var color = count < needCount ? "#F93819" : "#0E8621";

            container.m_washCostText.SetVar("img", UICommonUtils.GetCommonUrl("zb-xilianshi"))
                                    .SetVar("color", color)
                                    .SetVar("haveCount", count.ToString())
                                    .SetVar("needCount", needCount.ToString())
                                    .FlushVars();

            container.m_newFightPower.visible = true;
            // Fight power the equipment would have with the new rolled attributes.
            container.m_newFightPower.SetVar("value", equipModel.GetNormalWashFightNum(equipModel.severData.washList).ToString()).FlushVars();

            // Redraws the whole wash tab, including cost, old and new slots and the material list.
            SetWashView();

        }

        /// <summary>
        /// 替换洗练装备属性
        /// </summary>
        /// <param name="d">返回参数</param>
        private void ReplaceEquipAttribute(object d)
        {
            // 重置锁定状态
            ResetEquipAttrLock();
            // 刷新洗练界面
            SetWashView();

            if (currentEquip == null)
                return;

            // 更新战斗属性
            var heroUpModel = DB.HeroDB.GetHeroByEquipUID(currentEquip.severData.id);
            if (heroUpModel != null)
            {
                // Attributes changed, so the hero's fight attributes are requested again; the
                // answer is handled outside this view.
                SocketRequests.GetHeroFightAttribute(heroUpModel.netData.id);
                GameLog.LiInfo("请求战斗属性");
            }
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="data"></param>
        private void CloseThisView(object data)
        {
            // Closes the window in response to an unequip or swap response.
            Close();
        }

        public override void OnClose()
        {
            // On close, asks the server for the hero's next attributes using the hero from arg.
            SocketRequests.GetHeroNextAttribute(arg.HeroUpModel.netData.id);
        }

        /// <summary>
        /// 设置当前页的红点
        /// </summary>
        private void SetRedPoint()
        {
            // Only tabs 0 and 1 have button red dots; on tab 2 only the tab dots are updated.
            bool hasRed;
            var currentIndex = container.m_tab.selectedIndex;
            if (currentIndex == 0)
            {
                var tenBtn = (container.m_upLvTenBtn.GetChild("red"));
                // Both strengthen buttons show the dot when a single level is possible, that is
                // when the error text is null. RefreshView calls this after SetLvCost, so this
                // value replaces the one SetLvCost wrote.
                hasRed = (currentEquip.GetNormalIntensifyError(1, false) == null);
                container.m_upLvOnceBtn.GetChild("red").visible = hasRed;
                tenBtn.visible = hasRed;
            }
            if (currentIndex == 1)
            {
                var leftBtn = (container.m_autoAdvanceSelectBtn.GetChild("red"));
                // Advance buttons show the dot when advancing reports no error.
                hasRed = (currentEquip.GetNormalAdvanceError() == null);
                container.m_cultivateBtn.GetChild("red").visible = hasRed;
                leftBtn.visible = hasRed;
            }
            SetTabRedPoint();
        }

        /// <summary>
        /// 设置标签的红点
        /// </summary>
        private void SetTabRedPoint()
        {
            // Tab dots are updated whatever tab is active, so they reflect both actions on every
            // refresh.
            container.m_lvUpRed.visible = (currentEquip.GetNormalIntensifyError(1, false) == null);
            container.m_advanceRed.visible = (currentEquip.GetNormalAdvanceError() == null);
        }


        /// <summary>
        /// 刷新洗练材料
        /// </summary>
        private void RefreshWashData()
        {
            // Rebuilt from the bag each time, using the cost item for the current lock count.
            washItemList.Clear();
            var costItemTID = TableManager.GetEquipBaptizeData(GetLockAttrCount()).costItemTID;
            var costItemBean = TableManager.GetItemData(costItemTID);

            var itemList = DB.BagDB.GetItemList();

            for (var i = 0; i < itemList.Count; i++)
            {
                var model = itemList[i];
                // Matching is by item config id, so every bag stack of the cost item is listed.
                if (model.ItemConfig.id == costItemBean.id)
                    washItemList.Add(model);
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void RefreshData(EquipModel equipModel = null)
        {
            // Without an argument the model is reloaded by the uid in arg.equipModel, which is how
            // ShowOtherEquip switches items.
            if (equipModel == null)
                currentEquip = DB.EquipDB.GetEquipModelByUid(arg.equipModel.severData.id);
            else
                currentEquip = equipModel;
            // The wearer is resolved again so browsing always shows the hero wearing currentEquip.
            arg.HeroUpModel = DB.HeroDB.GetHeroByEquipUID(currentEquip.severData.id);
            equipModels.Clear();
            equipAndPropItems.Clear();
            // Clearing selections here means any reload discards unsent advance choices; the
            // material list is rebuilt later with zero counts.
            selectItemDic.Clear();

            var equipIds = DB.HeroDB.GetEquipInfoByHeroUid(arg.HeroUpModel.netData.id);
            for (int i = 0; i < equipIds.Count; i++)
            {
                var tempId = equipIds[i];
                var eqModel = DB.EquipDB.GetEquipModelByUid(tempId.equipBagUid);

                // 可鉴定是不添加到显示列表中
                if (eqModel != null && eqModel.GetPos() != 7)
                    equipModels.Add(eqModel);
            }
            // The sort order decides which items are left and right neighbours.
            equipModels.Sort(SortConst.EquipModelSort3);
            SetOtherEquip();
        }

        /// <summary>
        /// 左右两件装备模型
        /// </summary>
        private void SetOtherEquip()
        {
            GameLog.WenDebug("装备数量：" + equipModels.Count);
            // With one item there is nothing to browse; ShowOtherEquip sees both null and shows a
            // message.
            if (equipModels.Count == 1)
            {
                lastEquip = nextEquip = null;
                return;
            }
            // If IndexOf finds no match it returns -1, so with three or more items lastEquip
            // becomes the last entry and nextEquip the first.
            var currentIndex = equipModels.IndexOf(currentEquip);
            var num = currentIndex - 1;
            var num2 = currentIndex + 1;
            // With two items both neighbours are the other one, matched by server id.
            if (equipModels.Count == 2)
            {
                for (int i = 0; i < equipModels.Count; i++)
                {
                    var model = equipModels[i];
                    if (model.severData.id != currentEquip.severData.id)
                    {
                        nextEquip = lastEquip = model;
                    }
                }
                GameLog.WenDebug("装备名字：" + lastEquip.itemConfig.name);
                return;
            }
            // Wraps around: with five items and currentEquip at index 0, lastEquip is index 4 and
            // nextEquip index 1; at index 4 they are 3 and 0.
            if (num < 0)
            {
                num = equipModels.Count - 1;
            }
            if (num2 >= equipModels.Count)
            {
                num2 = 0;
            }
            lastEquip = equipModels[num];
            nextEquip = equipModels[num2];
        }

        /// <summary>
        /// 刷新View
        /// </summary>
        private void RefreshView()
        {
            var currentIndex = container.m_tab.selectedIndex;
            // The equipment icons on all three tabs are refreshed whatever tab is shown.
            SetCurrentEuqipItem();
            if (currentIndex == 0)
            {
                SetLvView();
            }
            if (currentIndex == 1)
            {
                SetAdvanceView();
            }
            if (currentIndex == 2)
            {
                SetWashView();
            }

            // Red dots are set last, after the tab's own drawing.
            SetRedPoint();
        }

        /// <summary>
        /// 设置强化界面
        /// </summary>
        private void SetLvView()
        {
            // Current base and extra attributes are shown even at the maximum level.
            SetBaseAttrText("currentLvBaseText");
            SetAddAttrText("currentLvAddAttrText", currentEquip.severData.addList);

            if (currentEquip.IsNormalMaxLevel())
            {
                // Controller page 1 shows the maximum level state and hides the next level preview
                // and costs.
                container.m_isLvMax.selectedIndex = 1;
            }
            else
            {
                container.m_isLvMax.selectedIndex = 0;

                var severData = currentEquip.severData;
                // Preview icon is the same equipment one level higher, keeping star, quality and
                // authentication.
                UICommonUtils.SetEquipItemBtn(container.m_nextLvEquip, severData.equipLv + 1, severData.equipStar,
                    severData.quality, currentEquip.itemConfig.icon, currentEquip.equipConfig.damageType,severData.authenticate);
                SetBaseAttrText("nextLvBaseText", true);
                SetAddAttrText("additionAttributeTxt", currentEquip.severData.addList);

                // Costs for one and for up to ten levels.
                SetLvCost();
            }
        }

        /// <summary>
        /// 设置材料
        /// </summary>
        private void SetLvCost()
        {
            //设置强化1次
            var lv = currentEquip.severData.equipLv;
            // Cost row for the next level; item_1 is the tid of the material counted in the bag.
            var EquipIntensifyData = TableManager.GetEquipIntensifyData(lv + 1);
            var own = DB.BagDB.GetAmountByTID(EquipIntensifyData.item_1);
            var need = currentEquip.GetNormalIntensifyCost(1);
            // Shortage color and dot for the single strengthen button.
            var color = own < need ? "#F93819" : "#0E8621";
            container.m_upLvOnceBtn.GetChild("red").visible = (own < need);
            container.m_upLvOnceCostText.SetVar("color", color)
                                        .SetVar("img", UICommonUtils.GetCommonUrl("hb-bangyin"))
                                        .SetVar("value", need.ToString())
                                        .FlushVars();
            //设置强化10次
            var roleLv = DB.MainDB.playerInfoStruct.roleLv;
            var have = own;
            var defautLv = currentEquip.severData.equipLv;
            var equipIntensifyTable = TableManager.GetTable<EquipIntensifyBean>("EquipIntensify");
            var equipIntensifysAll = equipIntensifyTable.Values.ToList();
            // Level cap from the row whose equip_level equals the role level, limited by the
            // length of IntensifyUp_coe. It stays -1 when no row matches, which stops the
            // simulation below at once.
            var maxEquipIntensifyLv = -1;
            for (int i = 0; i < equipIntensifysAll.Count; i++)
            {
                // Rows are read by key i, and the last matching row wins.
                var tempIntensifyData = equipIntensifyTable[i];
                if (tempIntensifyData.equip_level == DB.MainDB.playerInfoStruct.roleLv)
                {
                    maxEquipIntensifyLv = tempIntensifyData.level;
                    if (maxEquipIntensifyLv > currentEquip.equipConfig.IntensifyUp_coe.Count)
                    {
                        maxEquipIntensifyLv = currentEquip.equipConfig.IntensifyUp_coe.Count;
                    }
                }
            }

            // 最大强化等级
            var maxLvUp = defautLv + 1;
            // 计数器
            var index = 1;

            // Simulates up to ten level-ups while spending the bag amount. Example with 100 owned
            // and 30 per level: after three levels 10 remain, the fourth makes it -20, so maxLvUp
            // steps back to current plus three. With exactly 90 owned the loop breaks at zero with
            // the same result.
            while (index <= 10)
            {
                // Past the cap, back off to the last allowed level.
                if (maxLvUp > maxEquipIntensifyLv)
                {
                    maxLvUp -= 1;
                    break;
                }

                var data = TableManager.GetEquipIntensifyData(maxLvUp);

                // A missing row ends the simulation without stepping back.
                if (data == null)
                    break;

                // A level that needs a higher role level than the player has cannot be reached, so
                // stop at the one before.
                if (data.equip_level > roleLv)
                {
                    maxLvUp -= 1;
                    break;
                }

                var m_need = data.num_1;
                have = have - m_need;
                if (have > 0)
                {

                    maxLvUp += 1;
                }
                if (have == 0)
                {
                    break;
                }
                if (have < 0)
                {
                    maxLvUp = maxLvUp - 1;
                    break;
                }
                index += 1;

            }

            // If ten iterations all leave material over, maxLvUp ends at current plus eleven and
            // is clamped here to current plus ten.
            if (maxLvUp - defautLv > 10)
            {
                maxLvUp = defautLv + 10;
            }

            GameLog.WenDebug("可强化等级：" + maxLvUp);
            var num = 0;
            // Total material for the levels from current plus one up to maxLvUp, the amount the
            // ten-button shows.
            for (int i = currentEquip.severData.equipLv; i < maxLvUp; i++)
            {
                var data = TableManager.GetEquipIntensifyData(i + 1);
                if (data == null)
                    break;
                num += data.num_1;
            }

            var color2 = (own < num) ? "#F93819" : "#0E8621";
            container.m_upLvTenCostText.SetVar("color", color2)
                                    .SetVar("img", UICommonUtils.GetCommonUrl("hb-bangyin"))
                                    .SetVar("value", num.ToString()).FlushVars();
            container.m_upLvTenBtn.GetChild("red").visible = (own < num);
            // Button title gives the number of levels the ten-button would do.
            container.m_upLvTenBtn.title = string.Format("连续锻造{0}次", maxLvUp - lv);
            container.m_upLvTenCostText.visible = true;
            // When no level is affordable the cost is hidden and the title falls back to one.
            if (maxLvUp == lv)
            {
                container.m_upLvTenCostText.visible = false;
                container.m_upLvTenBtn.title = string.Format("连续锻造{0}次", 1);
            }
        }

        /// <summary>
        /// 设置属性文本
        /// </summary>
        /// <param name="componentName"></param>
        /// <param name="isNext"></param>
        /// <param name="isLv"></param>
        private void SetBaseAttrText(string componentName, bool isNext = false, bool isLv = true, int starlv = 0)
        {
            Dictionary<string, double> baseAttrs;
            // isLv picks strengthen attributes (next level or current totals); otherwise the
            // attributes for starlv are used.
            if (isLv)
            {
                if (isNext)
                {
                    baseAttrs = currentEquip.GetNormalNextIntensify();
                }
                else
                {
                    baseAttrs = currentEquip.GetTotalNormalFixedAttrs(false);
                }
            }
            else
            {
                baseAttrs = currentEquip.GetAttrByStarLv(starlv);
            }

            // One slot per attribute key, named componentName plus its index.
            var keys = baseAttrs.Keys.ToArray();
            for (int i = 0; i < keys.Length; i++)
            {
                int tid = 0;
                double value = 0;
                var type = -1;

                // For current values the i-th fixedList entry supplies id and type for the i-th
                // key, so fixedList must have at least as many entries as baseAttrs and list them
                // in the same order; the value still comes from baseAttrs below.
                if (!isNext)
                {
                    var data = currentEquip.severData.fixedList[i];
                    tid = data.attributeId;
                    value = data.attributeValue;
                    type = data.attributeType;
                }
                value = baseAttrs[keys[i]];
                var obj = container.GetChild(string.Format("{0}{1}", componentName, i));
                obj.visible = true;
                if (isNext)
                {
                    // Next-level display passes the whole dictionary and key instead of the fixed
                    // attribute id.
                    UICommonUtils.SetEquipBaseAttr(obj, currentEquip, baseAttrs, keys[i], value);
                }
                else
                {
                    UICommonUtils.SetEquipBaseAttr(obj, currentEquip, tid, value, type);
                }
            }

            // The layout has three slots; unused ones are hidden.
            for (int i = keys.Length; i < 3; i++)
            {
                var obj = container.GetChild(string.Format("{0}{1}", componentName, i));
                obj.visible = false;
            }
        }

        /// <summary>
        /// 设置额外属性
        /// </summary>
        /// <param name="addList"></param>
        private void SetAddAttrText(string componentName, List<EquipAttributeStruct> addList)
        {
            // Only drawn while the strengthen tab is active; on other tabs this does nothing.
            if (container.m_tab.selectedIndex == 0)
            {


                // Up to six slots, each colored by how the value ranks for this equipment and
                // attribute.
                for (var i = 0; i < addList.Count; i++)
                {
                    var model = addList[i];
                    var com = container.GetChild(string.Format("{0}{1}", componentName, i)).asTextField;
                    com.visible = true;

                    var souceAttr = ColorQualityUtils.GetStrByAddAttr(currentEquip.equipConfig.id, model.attributeId, model.attributeValue);
                    com.text = ColorQualityUtils.GetStrByColor(souceAttr, ColorQualityUtils.GetStrByAttr(model.attributeId, model.attributeValue));

                }

                // Unused extra attribute slots are hidden.
                for (var i = addList.Count; i < 6; i++)
                    container.GetChild(string.Format("{0}{1}", componentName, i)).asTextField.visible = false;
            }
        }

        /// <summary>
        /// 设置培养界面
        /// </summary>
        /// <param name="type"></param>
        /// <param name="newValue"></param>
        private void SetAdvanceView(int type = 0, int newValue = 0)
        {
            // Base attributes for the current star.
            SetBaseAttrText("currentAdvanceBaseText", false, false, currentEquip.severData.equipStar);

            // Rebuilds the material list with fresh bag counts and zero selections.
            RefreshAdvanceList();
            GameLog.WenDebug("当前等级：" + currentEquip.severData.equipStar);
            GameLog.WenDebug("当前所有进度：" + currentEquip.severData.startProgress);
            if (currentEquip.IsNormalMaxAdvance())
            {
                // Controller page 1 shows the maximum star state.
                container.m_isAdvanceMax.selectedIndex = 1;
            }
            else
            {
                container.m_isAdvanceMax.selectedIndex = 0;

                // Type 0 draws the bar directly from saved progress; any other type animates to
                // newValue after a cultivate response.
                if (type == 0)
                {
                    SetProgressBar();
                }
                else
                {
                    RefreshProgressBar(newValue);
                }

                // Zero asks for the next star.
                SetAdvanceEquipByLv(0);
                // Base attributes one star higher.
                SetBaseAttrText("nextAdvanceBaseText", true, false, currentEquip.severData.equipStar + 1);
            }
        }

        /// <summary>
        /// 按等级刷新下一级培养
        /// </summary>
        /// <param name="Lv"></param>
        private void SetAdvanceEquipByLv(int Lv = 0)
        {
            GameLog.WenDebug("Lv:" + Lv);
            var severData = currentEquip.severData;
            // Lv 0 previews equipStar plus one; any other value is shown as the star itself. The
            // level stays the current equipLv.
            UICommonUtils.SetEquipItemBtn(container.m_nextAdvanceEquip, severData.equipLv, Lv == 0 ? severData.equipStar + 1 : Lv,
                severData.quality, currentEquip.itemConfig.icon, currentEquip.equipConfig.damageType,severData.authenticate);
        }

        /// <summary>
        /// 刷新培养素材列表
        /// </summary>
        private void RefreshAdvanceList()
        {
            RefreshAdvanceListData();
            // Setting numItems makes the virtual list redraw through AdvanceRender.
            container.m_advanceList.numItems = equipAndPropItems.Count;
        }

        /// <summary>
        /// 刷新培养材料列表
        /// </summary>
        private void RefreshAdvanceListData()
        {
            // Each rebuild starts all selectCount values at zero.
            equipAndPropItems.Clear();
            // Three fixed props come first, with counts from the bag; GoCultivate sends their
            // selected counts as small, mid and big counts for 2002, 2004 and 2005.
            equipAndPropItems.Add(new EquipAndPropItem()
            {
                tid = 2002,
                quality = TableManager.GetItemData(2002).quality,
                amount = DB.BagDB.GetAmountByTID(2002)
            });
            equipAndPropItems.Add(new EquipAndPropItem()
            {
                tid = 2004,
                quality = TableManager.GetItemData(2004).quality,
                amount = DB.BagDB.GetAmountByTID(2004),
            });
            equipAndPropItems.Add(new EquipAndPropItem()
            {
                tid = 2005,
                quality = TableManager.GetItemData(2005).quality,
                amount = DB.BagDB.GetAmountByTID(2005)
            });
            // Equipment that can be consumed for this item, each as its own entry with amount 1
            // and its uid.
            var equipModels = DB.EquipDB.GetAdvancNeedEquip(currentEquip.severData.id);
            for (var i = 0; i < equipModels.Count; i++)
            {
                var model = equipModels[i];
                equipAndPropItems.Add(new EquipAndPropItem()
                {
                    tid = model.itemConfig.id,
                    quality = model.severData.quality,
                    amount = 1,
                    uid = model.severData.id
                });
            }
            // Sorted order decides the order in which AutoSelect picks materials.
            equipAndPropItems.Sort(SortConst.EquipAndPropSort1);
        }

        /// <summary>
        /// 渲染培养素材
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void AdvanceRender(int index, GObject item)
        {
            var model = equipAndPropItems[index];
            var clickItem = FairyILRObject.Cast<UI_HeroEquipClickItem>(item);
            var itemBean = TableManager.GetItemData(model.tid);
            // Type 3 items use the equipment icon folder; other items use the 84 by 84 prop icon.
            clickItem.m_texture.url = itemBean.type == 3 ? "icons/equip/" + itemBean.icon : UICommonUtils.GetProperty84X84Url(itemBean.icon);
            clickItem.m_frame.url = UICommonUtils.GetEquipFrameUrl(model.quality);

            // Props show the live bag count; equipment always counts as one.
            var amount = itemBean.type == 3 ? 1 : DB.BagDB.GetAmountByTID(model.tid);
            if (model.selectCount > 0)
            {
                // Selected entries show selected over owned; amounts of 10000 or more are shown in
                // units of 万 by integer division, so 3 of 25000 reads "3/2万".
                clickItem.m_num.text = (amount >= 10000) ? string.Format("{0}/{1}万", model.selectCount, amount / 10000) : string.Format("{0}/{1}", model.selectCount, amount);
            }
            else if (itemBean.type != 3)
            {
                clickItem.m_num.text = (amount >= 10000) ? string.Format("{0}万", amount / 10000) : string.Format("{0}", amount);
            }
            else
            {
                // Unselected equipment shows its stars; the first equipStar minus 6 icons switch
                // to the red star, so a 8 star item has two red icons.
                var equipModel = DB.EquipDB.GetEquipModelByUid(model.uid);
                var severData = equipModel.severData;
                var equipStar = severData.equipStar;
                clickItem.m_starList.numItems = equipModel.severData.equipStar;
                if (equipStar > 6)
                {
                    for (var i = 0; i < equipStar - 6; i++)
                    {
                        FairyILRObject.Cast<UI_EquipStarIcon>(clickItem.m_starList.GetChildAt(i)).m_starIcon.url =
                            UICommonUtils.GetCommonUrl("red_star");
                    }
                }
                clickItem.m_num.text = string.Format("{0}", amount);

            }

            // The minus button and highlight appear only while something is selected.
            clickItem.m_click.visible = clickItem.m_sub.visible = model.selectCount > 0;
            // Both buttons carry the entry so the handlers can change its selectCount.
            clickItem.m_subClick.data = clickItem.m_addClick.data = model;
            // Set replaces the previous handler, so reused list items do not stack handlers.
            clickItem.m_subClick.onClick.Set(SubSelectNum);
            clickItem.m_addClick.onClick.Set(AddSelectNum);
        }

        /// <summary>
        /// 减少选材料
        /// </summary>
        /// <param name="context"></param>
        private void SubSelectNum(EventContext context)
        {
            GameLog.WenDebug("点击减少");
            var model = (EquipAndPropItem)((GObject)context.sender).data;
            // Nothing to remove at zero.
            if (model.selectCount <= 0)
                return;
            model.selectCount--;

            // Equipment is keyed by uid and props by tid text; the key is dropped at zero so an
            // empty dictionary means no selection.
            if (model.GetItemBean().type == 3)
            {
                if (model.selectCount <= 0)
                {
                    selectItemDic.Remove(model.uid);
                }
                else
                {
                    selectItemDic[model.uid] = model.selectCount;
                }
            }
            else
            {
                if (model.selectCount <= 0)
                {
                    selectItemDic.Remove(model.tid.ToString());
                }
                else
                {
                    selectItemDic[model.tid.ToString()] = model.selectCount;
                }
            }

            // Redraw the list, then the bar and star preview from the new selection.
            container.m_advanceList.numItems = equipAndPropItems.Count;

            SetProgressBar();

            SetAdvanceEquipByLv(GetAdvanceLvByExp(0));
        }

        /// <summary>
        /// 经验是够已满
        /// </summary>
        /// <returns></returns>
        private bool IsMaxExp()
        {
            // At the maximum star every further selection is refused.
            if (currentEquip.IsNormalMaxAdvance())
                return true;
            var equipTable = TableManager.GetTable<EquipQualityUpBean>("EquipQualityUp");
            // The last row is fetched by an id equal to the table size; its expacc is compared
            // with selected experience plus startProgress.
            var equalQualiTyUpBean = TableManager.GetEquipQualityUpData(equipTable.Count);
            return equalQualiTyUpBean.expacc <= GetAllExp() + currentEquip.severData.startProgress;
        }

        /// <summary>
        /// 根据经验获得当前升星等级
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        private int GetAdvanceLvByExp(int exp = 0)
        {
            var equip_qualitup_dic = TableManager.GetTable<EquipQualityUpBean>("EquipQualityUp");
            var keys = equip_qualitup_dic.Keys.ToList();
            // IsMaxExp calls GetAllExp unless the equipment is already at maximum, so once past
            // this check currentAddExp matches the current selections.
            if (IsMaxExp())
                return equip_qualitup_dic[keys.Count].starLv;
            // Experience counted is the equipment's current star experience, the extra argument
            // and the selected materials.
            var allExp = currentEquip.GetCurrentStarExp() + exp + currentAddExp;
            var star = currentEquip.severData.equipStar;
            // Finds the first row whose expacc exceeds allExp and returns the star before it. With
            // rows 100, 300 and 600 for stars 1 to 3, 350 gives star 2 and 700 gives 3 through the
            // last-row rule. A value exactly equal to the last expacc matches neither branch and
            // leaves the current star.
            for (var i = 0; i < keys.Count; i++)
            {
                var levelBean = equip_qualitup_dic[keys[i]];
                var needExp = levelBean.expacc;
                if (i == keys.Count - 1 && allExp > needExp)
                {
                    star = levelBean.starLv;
                    break;
                }
                if (needExp > allExp)
                {
                    star = levelBean.starLv - 1;
                    break;
                }
            }
            return star;
        }

        /// <summary>
        /// 获得所有可增加经验
        /// </summary>
        /// <returns></returns>
        private int GetAllExp()
        {
            // Resets first, so calling this repeatedly always returns the total for the current
            // selection, not a running sum.
            currentAddExp = 0;
            var keys = selectItemDic.Keys.ToList();
            for (var i = 0; i < keys.Count; i++)
            {
                var key = keys[i];
                var count = selectItemDic[keys[i]];
                // The three fixed prop keys give their item experience times count; any other key
                // is treated as an equipment uid.
                if (key == "2002" || key == "2004" || key == "2005")
                {
                    var itemBean = TableManager.GetItemData(int.Parse(key));
                    currentAddExp += ((GetExp(int.Parse(key)) * count));
                }
                else
                {
                    var model = DB.EquipDB.GetEquipModelByUid(key);
                    // Equipment experience depends on its quality through the quality tint table,
                    // e.g. two selected items whose quality gives 50 add 100.
                    currentAddExp += GetExp(model.equipConfig.id, model.severData.quality) * count;
                }
            }

            return currentAddExp;
        }

        /// <summary>
        /// 根据item表id和装备品质返回增加经验值
        /// </summary>
        /// <param name="tid"></param>
        /// <param name="quality"></param>
        /// <returns></returns>
        public int GetExp(int tid, int quality = 0)
        {
            //item表
            if (quality == 0)
            {
                // Quality 0 selects the item table value, used for props.
                return TableManager.GetItemData(tid).effect_param1;
            }
            //装备
            else
            {
                // Any non-zero quality uses the equipment quality table.
                return TableManager.GetEquipQualityTinctData(quality).starExp;
            }
        }

        /// <summary>
        /// 增加选材料数量
        /// </summary>
        /// <param name="context"></param>
        private void AddSelectNum(EventContext context)
        {
            GameLog.WenDebug("点击增加");
            var model = (EquipAndPropItem)((GObject)context.sender).data;
            // An entry with nothing in the bag shows a shortage popup.
            if (model.amount <= 0)
            {
                Mvc.Open(MessagePopupView.Name, "材料不足。");
                return;
            }
            // Cannot select more than owned; for equipment this stops at one.
            if (model.selectCount >= model.amount)
                return;
            // Refuses more once selected experience reaches the top row.
            if (IsMaxExp())
            {
                Mvc.Open(MessagePopupView.Name, "培养达到最大值");
                return;
            }
            model.selectCount++;
            if (model.GetItemBean().type == 3)
            {
                // Equipment has amount 1 and the check above stops a second click, so this Add
                // sees each uid once.
                selectItemDic.Add(model.uid, model.selectCount);
            }
            else
            {
                if (selectItemDic.ContainsKey(model.tid.ToString()))
                {
                    selectItemDic[model.tid.ToString()] = model.selectCount;
                }
                else
                {
                    selectItemDic.Add(model.tid.ToString(), model.selectCount);
                }
            }

            container.m_advanceList.numItems = equipAndPropItems.Count;

            SetProgressBar();
            // Predicted star from the new total selection, shown on the preview icon.
            var addStar = GetAdvanceLvByExp(0);
            SetAdvanceEquipByLv(addStar);

            var oldStar = currentEquip.severData.equipStar;
            GameLog.WenDebug("addStar:" + addStar);
            // Attribute preview jumps to the predicted star only when it is more than one above
            // the current: from star 2, a prediction of 5 shows 5, while 2 or 3 shows 3.
            SetBaseAttrText("nextAdvanceBaseText", true, false, (addStar - oldStar) > 1 ? addStar : (oldStar + 1));
        }

        /// <summary>
        /// 刷新进度条
        /// </summary>
        /// <param name="newProgress"></param>
        private void RefreshProgressBar(int newProgress = 0)
        {
            // No row for the next star means the maximum is reached, and the bar is left as it is.
            var quaInfo = TableManager.GetEquipQualityUpData(currentEquip.severData.equipStar + 1);
            if (quaInfo == null)
                return;

            var progressBar = container.m_advanceBar;
            var proBar = container.m_advanceBar.m_preBar;
            var currentProgress = 0;
            // Main bar and the inner preview bar share the experience needed for the next star.
            progressBar.max = proBar.max = quaInfo.exp;
            // When the star went up since the last draw, the bar jumps to the new star's saved
            // progress; otherwise it animates to newProgress over half a second.
            if (tempStar < currentEquip.severData.equipStar)
            {
                currentProgress = currentEquip.severData.startProgress;
                progressBar.value = currentProgress;
            }
            else
            {
                container.m_advanceBar.TweenValue(newProgress, 0.5f);
                currentProgress = newProgress;
            }

            proBar.value = newProgress;
            // Records the star so the next response compares against it.
            tempStar = currentEquip.severData.equipStar;

            container.m_currentCultureText.text = string.Format("{0}/{1}", currentProgress, quaInfo.exp);
            // Selections were consumed, so the "+stars" hint is cleared.
            container.m_nextLv.text = "";
        }

        /// <summary>
        /// 设置进度条
        /// </summary>
        private void SetProgressBar()
        {
            // Same null rule as RefreshProgressBar: no next star row, no change.
            var quaInfo = TableManager.GetEquipQualityUpData(currentEquip.severData.equipStar + 1);
            if (quaInfo == null)
                return;

            var progressBar = container.m_advanceBar;
            var proBar = container.m_advanceBar.m_preBar;
            progressBar.max = proBar.max = quaInfo.exp;
            var currentProgress = 0;

            // 实际该星级拥有的经验
            currentProgress = currentEquip.severData.startProgress;

            // Both bars start at the saved progress inside the current star.
            progressBar.value = proBar.value = currentProgress;
            tempStar = currentEquip.severData.equipStar;

            container.m_currentCultureText.text = string.Format("{0}/{1}", currentProgress, quaInfo.exp);
            // Recomputes the selected experience; the preview bar then extends by that amount past
            // the main bar.
            currentAddExp = GetAllExp();
            GameLog.WenDebug("currentAddExp:" + currentAddExp);
            if (currentAddExp > 0)
            {
                // With 40 saved, 100 needed and 80 selected, the text reads "40/100+(80)" and the
                // preview bar value is 120.
                container.m_currentCultureText.text += string.Format("+({0})", currentAddExp);
                proBar.value = currentAddExp + currentProgress;
            }
            var num = GetAdvanceLvByExp(0);

            // The "+n" hint appears only when saved plus selected reaches the next star's need,
            // showing how many stars the selection would add.
            if ((currentProgress + currentAddExp) < quaInfo.exp)
            {
                container.m_nextLv.text = "";
            }
            else if ((currentProgress + currentAddExp) >= quaInfo.exp)
            {
                container.m_nextLv.text = string.Format("+{0}", num - currentEquip.severData.equipStar);
            }
        }

        /// <summary>
        /// 设置洗炼界面
        /// </summary>
        private void SetWashView()
        {
            // Wash material list is rebuilt from the bag before the cost is shown.
            RefreshWashData();
            var baptizeData = TableManager.GetEquipBaptizeData(GetLockAttrCount());
            var itBean = TableManager.GetItemData(baptizeData.costItemTID);

            var count = DB.BagDB.GetAmountByTID(baptizeData.costItemTID);
            var needCount = baptizeData.costItemCount;
            var color = count < needCount ? "#F93819" : "#0E8621";

            container.m_washCostText.SetVar("img", UICommonUtils.GetCommonUrl("zb-xilianshi"))
                                    .SetVar("color", color)
                                    .SetVar("haveCount", count.ToString())
                                    .SetVar("needCount", needCount.ToString())
                                    .FlushVars();

            // Old slots show the current extra attributes.
            for (var i = 0; i < currentEquip.severData.addList.Count; i++)
            {
                var model = currentEquip.severData.addList[i];
                var com = FairyILRObject.Cast<UI_EquipWashAttrItem>(container.GetChild("oldWashAttr" + i));
                com.visible = true;
                SetWashAttr(com, model.attributeId, model.attributeValue, currentEquip);
            }

            // New slots show rolled attributes with lock icons hidden.
            for (var i = 0; i < currentEquip.severData.washList.Count; i++)
            {
                var model = currentEquip.severData.washList[i];
                var com = FairyILRObject.Cast<UI_EquipWashAttrItem>(container.GetChild("newWashAttr" + i));

                com.m_lock.visible = false;
                com.visible = true;
                SetWashAttr(com, model.attributeId, model.attributeValue, currentEquip);
            }

            // Slots beyond the current extra attributes are hidden on both sides.
            for (var i = currentEquip.severData.addList.Count; i < 6; i++)
            {
                var com = FairyILRObject.Cast<UI_EquipWashAttrItem>(container.GetChild("oldWashAttr" + i));
                var com2 = FairyILRObject.Cast<UI_EquipWashAttrItem>(container.GetChild("newWashAttr" + i));
                com.visible = com2.visible = false;
            }

            // Without a pending roll the new side and its fight power are hidden.
            if (currentEquip.severData.washList.Count != 0)
            {
                container.m_newFightPower.visible = true;
                container.m_newFightPower.SetVar("value", currentEquip.GetNormalWashFightNum(currentEquip.severData.washList).ToString()).FlushVars();
            }
            else
            {
                container.m_newFightPower.visible = false;
                for (var i = 0; i < 6; i++)
                    FairyILRObject.Cast<UI_EquipWashAttrItem>(container.GetChild("newWashAttr" + i)).visible = false;
            }
            // fightPower1 is the value shown as the current fight power.
            container.m_oldFightPower.SetVar("value", currentEquip.fightPower1.ToString()).FlushVars();
            // Triggers WashRender for each matching bag item.
            container.m_washItemList.numItems = washItemList.Count;
        }

        /// <summary>
        /// 渲染洗练材料
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void WashRender(int index, GObject item)
        {
            var itemView = FairyILRObject.Cast<UI_HeroEquipWashItemBtn>(item);
            var model = washItemList[index];
            // Each row shows the item icon, quality-colored name and description.
            UICommonUtils.SetPropsIcon(itemView.m_itemBtn, model);
            itemView.m_name.text = ColorQualityUtils.GetStrByQuality(model.ItemConfig.quality, model.ItemConfig.name);
            itemView.m_decText.text = model.ItemConfig.desc;
        }

        /// <summary>
        /// 设置洗炼属性
        /// </summary>
        /// <param name="view"></param>
        /// <param name="tid"></param>
        /// <param name="value"></param>
        private void SetWashAttr(UI_EquipWashAttrItem view, int tid, double value, EquipModel equip)
        {
            // Text is colored by the value's rank for this equipment and attribute.
            var souceAttr = ColorQualityUtils.GetStrByAddAttr(equip.equipConfig.id, tid, value);
            view.m_content.text = ColorQualityUtils.GetStrByColor(souceAttr, ColorQualityUtils.GetStrByAttr(tid, value));

            if (equip.IsNormalMaxAttrValue(tid, value))
            {
                // ReplaceAttr looks for this suffix when scanning the new slots.
                view.m_content.text += "(最高)";
            }
        }

        /// <summary>
        /// 获得洗练锁定属性数
        /// </summary>
        /// <returns></returns>
        private int GetLockAttrCount()
        {
            // Counts selected old slots among all six, whether visible or not.
            var lockCount = 0;
            for (var i = 0; i < 6; i++)
            {
                if (container.GetChild("oldWashAttr" + i).asButton.selected)
                    lockCount++;
            }

            return lockCount;
        }

        /// <summary>
        /// 重置装备属性锁
        /// </summary>
        private void ResetEquipAttrLock()
        {
            for (var i = 0; i < 6; i++)
            {
                var oldCom = FairyILRObject.Cast<UI_EquipWashAttrItem>(container.GetChild("oldWashAttr" + i));
                var newCOm = FairyILRObject.Cast<UI_EquipWashAttrItem>(container.GetChild("newWashAttr" + i));
                // Old slots become unlocked with lock icons visible; new slots are emptied, and
                // the empty text is what ReplaceAttr reads as "no new attribute".
                oldCom.selected = false;
                oldCom.m_lock.visible = true;
                newCOm.selected = true;
                newCOm.m_lock.visible = false;
                newCOm.m_content.text = "";
            }
        }

        /// <summary>
        /// 锁定装备属性
        /// </summary>
        /// <param name="context"></param>
        private void LockEquipAttr(EventContext context)
        {
            // The handler reads selected as the state after the click, so the count below already
            // includes this slot.
            var selectedCom = FairyILRObject.Cast<UI_EquipWashAttrItem>(context.sender);
            var lockCount = GetLockAttrCount();
            var qualitTinctBean = TableManager.GetEquipQualityTinctData(currentEquip.severData.quality);
            // With a limit of 2, locking a third slot gives 3, which is over the limit, so the
            // click is undone and a message shows the limit.
            if (selectedCom.selected && lockCount > qualitTinctBean.lock_attribute_num)
            {
                Mvc.Open(MessagePopupView.Name, string.Format("当前装备锁定上限为{0}", qualitTinctBean.lock_attribute_num));
                selectedCom.selected = false;
                return;
            }
            else if (selectedCom.selected && lockCount == qualitTinctBean.lock_attribute_num)
            {
                // Reaching the limit copies the lock state to the new slots and hides the lock
                // icon on unlocked old slots, showing that no more can be locked.
                for (var i = 0; i < 6; i++)
                {
                    var oldCom = FairyILRObject.Cast<UI_EquipWashAttrItem>(container.GetChild("oldWashAttr" + i));
                    var newCom = FairyILRObject.Cast<UI_EquipWashAttrItem>(container.GetChild("newWashAttr" + i));
                    newCom.selected = oldCom.selected;
                    if (!oldCom.selected)
                        oldCom.m_lock.visible = false;
                }
            }
            else if (!selectedCom.selected)
            {
                // Unlocking shows the lock icons again on every unlocked old slot.
                for (var i = 0; i < 6; i++)
                {
                    var oldCom = FairyILRObject.Cast<UI_EquipWashAttrItem>(container.GetChild("oldWashAttr" + i));
                    if (!oldCom.selected)
                    {
                        oldCom.m_lock.visible = true;
                    }
                }
            }

            GameLog.LiInfo(string.Format("装备品质: {0}, 锁定条数: {1}, 上限: {2}", currentEquip.severData.quality, lockCount, qualitTinctBean.lock_attribute_num));


            // The count is read again after any revert so the cost matches the final lock state.
            var baptizeData = TableManager.GetEquipBaptizeData(GetLockAttrCount());
            var count = DB.BagDB.GetAmountByTID(baptizeData.costItemTID);
            var needCount = baptizeData.costItemCount;
            var color = count < needCount ? "#F93819" : "#0E8621";

            container.m_washCostText.SetVar("img", UICommonUtils.GetCommonUrl("zb-xilianshi"))
                .SetVar("color", color)
                .SetVar("haveCount", count.ToString())
                .SetVar("needCount", needCount.ToString())
                .FlushVars();
        }

        /// <summary>
        /// 设置当前装备信息
        /// </summary>
        private void SetCurrentEuqipItem()
        {
            // The same equipment button is drawn on each of the three tabs.
            UICommonUtils.SetEquipItemBtn(container.m_currentLvEquip, currentEquip);

            UICommonUtils.SetEquipItemBtn(container.m_currentAdvanceEquip, currentEquip);

            UICommonUtils.SetEquipItemBtn(container.m_currentWashEquip, currentEquip);
            GameLog.WenDebug("刷新");
            // The replace button gets a dot when the DB finds a free equipment for this slot, for
            // this hero.
            container.m_replaceBtn.GetChild("redPoint").visible = DB.EquipDB.GetMostPowerFreeEquipOfPart(arg.HeroUpModel, currentEquip.GetPos()) != null;
        }

        /// <summary>
        /// 初始化按钮
        /// </summary>
        private void InitBtns()
        {
            OnClick(container.m_closeBtn.onClick, CloseView);
            // Left and right share one handler; the button's data tells which way to go.
            OnClick(container.m_rightEquip.onClick, ShowOtherEquip);
            OnClick(container.m_leftEquip.onClick, ShowOtherEquip);
            OnClick(container.m_autoAdvanceSelectBtn.onClick, AutoSelect);
            OnClick(container.m_cultivateBtn.onClick, Cultivate);
            OnClick(container.m_replaceBtn.onClick, ReplaceEquip);
            OnClick(container.m_disChanrgeBtn.onClick, DisChanrge);
            // Both strengthen buttons share one handler; their data holds the count, 1 or 10.
            OnClick(container.m_upLvOnceBtn.onClick, UpLvClick);
            OnClick(container.m_upLvTenBtn.onClick, UpLvClick);
            OnClick(container.m_washAttrBtn.onClick, WashEquip);
            OnClick(container.m_replaceAttrBtn.onClick, ReplaceAttr);
            OnClick(container.m_attrHelpBtn.onClick, OnClickAttrHelpBtn);
            // Tab changes clear selections and redraw.
            container.m_tab.onChanged.Set(TabChange);
        }

        /// <summary>
        /// 点击显示增幅比
        /// </summary>
        /// <param name="context"></param>
        private void OnClickAttrHelpBtn(EventContext context)
        {
            if (currentEquip == null)
                return;

            // Opens the attribute ratio view for this equipment's config id.
            Mvc.Open(EquipShowAddAttrView.Name, currentEquip.equipConfig.id);
        }

        /// <summary>
        /// 替换锻造属性
        /// </summary>
        /// <param name="context"></param>
        private void ReplaceAttr(EventContext context)
        {
            DotManager.PlayerDot(DotConst.equipment_property_replaceBtn);
            if (currentEquip == null)
            {
                Mvc.Open(MessagePopupView.Name, "装备为空");
                return;
            }
            // 锻造属性是否存在新属性
            var newNum = 0;
            // Counts new slots that still have text; ResetEquipAttrLock empties them after a
            // replace, so a second click without washing gets the message below.
            for (int i = 0; i < 6; i++)
            {
                var item = FairyILRObject.Cast<UI_EquipWashAttrItem>(container.GetChild("newWashAttr" + i));
                if (item.m_content.text.Contains("最高"))
                {
                    GameLog.LiInfo("存在最高属性");
                }
                if (item.m_content.text != "")
                    newNum++;
            }

            // 没有新属性文字才不显示
            if (newNum == 0)
            {
                Mvc.Open(MessagePopupView.Name, "没有新属性，无法替换。");
                return;
            }
            // The response is handled by ReplaceEquipAttribute.
            SocketRequests.ReplaceEquipAttribute(currentEquip.severData.id);
        }

        /// <summary>
        /// 洗练
        /// </summary>
        /// <param name="context"></param>
        private void WashEquip(EventContext context)
        {
            DotManager.PlayerDot(DotConst.equipment_property_sophisticationBtn);
            var baptizeData = TableManager.GetEquipBaptizeData(GetLockAttrCount());
            var itBean = TableManager.GetItemData(baptizeData.costItemTID);
            var count = DB.BagDB.GetAmountByTID(baptizeData.costItemTID);
            var needCount = baptizeData.costItemCount;

            // Shortage shows the cost item's name with "不足" and sends nothing.
            if (count < needCount)
            {
                Mvc.Open(MessagePopupView.Name, itBean.name + "不足。");
                return;
            }

            List<int> lockIndexs = new List<int>();
            // Sends the indices of extra attribute slots whose old button is not selected.
            for (var i = 0; i < currentEquip.severData.addList.Count; i++)
            {
                if (!container.GetChild("oldWashAttr" + i).asButton.selected)
                    lockIndexs.Add(i);
            }

            // The response arrives in SophisticationHeroEquip.
            SocketRequests.SophisticationHeroEquip(currentEquip.severData.id, lockIndexs.ToArray());
        }

        /// <summary>
        /// 回收
        /// </summary>
        /// <param name="context"></param>
        private void DisChanrge(EventContext context)
        {
            DotManager.PlayerDot(DotConst.equipment_dischargeBtn);
            // Finds the pairing of this equipment with this hero and asks the server to remove it;
            // the response closes the view. With no match nothing is sent.
            foreach (var model in DB.HeroDB.heroEquipPairs.Values.ToArray())
            {
                if (model.equipBagUid == currentEquip.severData.id && model.heroUpUid == arg.HeroUpModel.netData.id)
                {
                    SocketRequests.DisboardHeroEquip(model.heroEquipUid);
                    return;
                }
            }
        }

        /// <summary>
        /// 替换装备
        /// </summary>
        /// <param name="context"></param>
        private void ReplaceEquip(EventContext context)
        {
            DotManager.PlayerDot(DotConst.equipment_replace_topBtn);
            // Opens the comparison view for this hero and equipment slot.
            Mvc.Open(HeroEquipComparisonView.Name, new HeroEquipComparisonView.Arg
            {
                equipModel = currentEquip,
                heroUpModel = arg.HeroUpModel,
                part = currentEquip.GetPos()
            });
        }

        /// <summary>
        /// 强化按钮点击
        /// </summary>
        /// <param name="context"></param>
        private void UpLvClick(EventContext context)
        {
            // Button data holds "1" or "10" as text.
            var count = int.Parse(((GObject)context.sender).data.ToString());
            var model = currentEquip;
            if (count == 1)
            {
                DotManager.PlayerDot(DotConst.Forging_oneBtn);
                // A single strengthen stays silent on errors containing "不足" and shows any other
                // error.
                var error = model.GetNormalIntensifyError(1, true);
                GameLog.WenDebug("error:" + error);
                if (error == null)
                {
                    SocketRequests.IntensifyHeroEquip(model.severData.id, 0);
                    return;
                }
                if (!error.Contains("不足"))
                    Mvc.Open(MessagePopupView.Name, error);
            }
            if (count == 10)
            {
                // The ten-times button also checks only one level before sending mode 1, and shows
                // any error.
                DotManager.PlayerDot(DotConst.forge_RepeatedlyBtn);
                var error = model.GetNormalIntensifyError(1, true);
                if (error == null)
                {
                    SocketRequests.IntensifyHeroEquip(model.severData.id, 1);
                    return;
                }
                Mvc.Open(MessagePopupView.Name, error);
            }
        }

        /// <summary>
        /// 培养，选中橙色或红色装备做材料时先提示确认
        /// </summary>
        /// <param name="context"></param>
        private void Cultivate(EventContext context)
        {
            DotManager.PlayerDot(DotConst.equipment_Lagna_cultivateBtn);
            //判断是否选择了红装，橙装
            for (int i = 0; i < equipAndPropItems.Count; i++)
            {
                var equipAndPropItem = equipAndPropItems[i];
                var itemBean = equipAndPropItem.GetItemBean();
                GameLog.LiInfo(itemBean.name + ", 类型: " + itemBean.type);
                if (equipAndPropItem.quality >= 5)
                {
                    if (itemBean.type == 3 && equipAndPropItem.selectCount > 0)
                    {
                        Mvc.Open(PlayExpeditionTipPopupView.Name, new PlayExpeditionTipPopupView.Arg()
                        {
                            content = "您选中了橙色或红色装备做培养材料，是否继续培养？",
                            confirmCallback = GoCultivate,
                            mode = 1
                        });
                        return;
                    }
                }
            }

            GoCultivate();
        }

        /// <summary>
        /// 培养装备
        /// </summary>
        private void GoCultivate()
        {
            // Nothing selected shows a prompt and sends nothing.
            if (selectItemDic.Count == 0)
            {
                Mvc.Open(MessagePopupView.Name, "请选择");
                return;
            }
            var UUIDs = new List<string>();
            var bigCount = 0;
            var midCount = 0;
            var smallCount = 0;

            for (var i = 0; i < equipAndPropItems.Count; i++)
            {
                var equipAndPropItem = equipAndPropItems[i];
                if (equipAndPropItem.GetItemBean().type == 3)
                {
                    if (equipAndPropItem.selectCount > 0)
                    {
                        // Stores "1" in PlayerPrefs under each consumed equipment uid.
                        PlayerPrefs.SetString(equipAndPropItem.uid, "1");
                        UUIDs.Add(equipAndPropItem.uid);
                    }
                }
                if (equipAndPropItem.tid == 2005)
                {
                    bigCount = equipAndPropItem.selectCount;
                }
                if (equipAndPropItem.tid == 2004)
                {
                    midCount = equipAndPropItem.selectCount;
                }
                if (equipAndPropItem.tid == 2002)
                {
                    smallCount = equipAndPropItem.selectCount;
                }
            }
            GameLog.WenDebug("大升星数量：" + bigCount);
            GameLog.WenDebug("中升星数量：" + midCount);
            GameLog.WenDebug("小升星数量：" + smallCount);
            // Sends equipment uids and the three prop counts; the response is handled by
            // CultivaHeroEquip.
            SocketRequests.CultivateHeroEquip(currentEquip.severData.id, UUIDs.ToArray(), bigCount, midCount, smallCount);
            // Recorded before the response so RefreshProgressBar can tell whether a star was
            // gained.
            tempStar = currentEquip.severData.equipStar;

            // Bag red points are recomputed and notifications sent since materials are being
            // consumed.
            DB.BagDB.InitBagPointData((int)MenuConst.Bag_Prop);
            Mvc.Send(NC.WorldBag_RedPoint);
            Mvc.Send(NC.Shop_RedPoint);
        }

        /// <summary>
        /// 选择可选的
        /// </summary>
        /// <param name="context"></param>
        private void AutoSelect(EventContext context)
        {
            DotManager.PlayerDot(DotConst.equipment_Lagna_AutoSelectBtn);
            // Does nothing if selections already fill the bar, whose max was set to the next
            // star's need.
            if ((GetAllExp() + currentEquip.severData.startProgress) >= container.m_advanceBar.max)
            {
                GameLog.WenDebug("选择的物品增加的等级大于当前等级，相当于没点");
                return;
            }
            var bean = currentEquip.GetEquipQualityUpBeanByLv(currentEquip.severData.equipStar + 1);
            if (currentEquip.severData.equipStar != 0 && bean.expacc < GetAllExp())
            {
                GameLog.WenDebug("当前增加所有等级：" + GetAllExp());
                return;
            }
            // 需要的培养值
            var needExp = currentEquip.GetEquipQualityUpBeanByLv(currentEquip.severData.equipStar + 1).exp - currentAddExp - currentEquip.severData.startProgress;

            // 最大经验
            var allExp = currentEquip.GetEquipQualityUpBeanByLv(currentEquip.severData.equipStar + 1).exp;
            for (var i = 0; i < equipAndPropItems.Count; i++)
            {
                GameLog.WenDebug("===============");
                GameLog.WenDebug("需要的培养值：" + needExp);
                GameLog.WenDebug("选择的值：" + GetAllExp());
                // Stops as soon as selections plus saved progress reach the next star's need.
                if (allExp <= GetAllExp() + currentEquip.severData.startProgress)
                {
                    GameLog.WenDebug("循环选择完毕");
                    break;
                }

                var materMode = equipAndPropItems[i];
                if (materMode.GetItemBean().type == 3)
                {
                    // Equipment reached before the bar is full is selected, one each, without
                    // checking its experience.
                    materMode.selectCount = 1;
                    if (selectItemDic.ContainsKey(materMode.uid))
                    {
                        selectItemDic[materMode.uid] = 1;
                    }
                    else
                    {
                        selectItemDic.Add(materMode.uid, 1);
                    }
                    continue;
                }

                if (materMode.amount <= 0)
                    continue;

                // 素材提供的培养值
                var itemExp = materMode.GetItemBean().effect_param1;
                var tidKey = materMode.tid.ToString();
                // A prop selected earlier is reset first, and the need recomputed without it, so
                // the new count replaces the old one.
                if (selectItemDic.ContainsKey(materMode.tid.ToString()))
                {
                    selectItemDic[tidKey] = materMode.selectCount = 0;
                    currentAddExp = GetAllExp();
                    needExp = allExp - currentAddExp - currentEquip.severData.startProgress;
                }

                // 當前需要數量
                var num = needExp - itemExp * materMode.amount;
                // 袋子中有的該素材能滿足 進度條要求
                if (num <= 0)
                {
                    if (num == 0)
                    {
                        if (selectItemDic.ContainsKey(materMode.tid.ToString()))
                        {
                            selectItemDic[materMode.tid.ToString()] = materMode.selectCount = materMode.amount;
                        }
                        else
                        {
                            selectItemDic.Add(materMode.tid.ToString(), materMode.amount);
                            materMode.selectCount = materMode.amount;
                        }
                    }
                    else
                    {
                        // Picks the fewest items that cover the gap: a need of 250 with 100 per
                        // item gives 3.
                        var val = Math.Ceiling((allExp - GetAllExp() - currentEquip.severData.startProgress) * 1.0 / itemExp);
                        if (selectItemDic.ContainsKey(materMode.tid.ToString()))
                        {
                            selectItemDic[materMode.tid.ToString()] = materMode.selectCount = Convert.ToInt32(val);
                        }
                        else
                        {
                            selectItemDic.Add(materMode.tid.ToString(), Convert.ToInt32(val));
                            materMode.selectCount = Convert.ToInt32(val);
                        }
                    }
                }
                else
                {
                    GameLog.WenDebug("不够");
                    // The bag does not cover the need, so all of this prop is selected and the
                    // loop moves on.
                    if (selectItemDic.ContainsKey(materMode.tid.ToString()))
                    {
                        selectItemDic[materMode.tid.ToString()] = materMode.selectCount = materMode.amount;
                    }
                    else
                    {
                        selectItemDic.Add(materMode.tid.ToString(), materMode.amount);
                        materMode.selectCount = materMode.amount;
                    }
                }
            }
            // Redraws the list and bar with the new selections.
            container.m_advanceList.numItems = equipAndPropItems.Count;
            var addExp = GetAllExp();
            SetProgressBar();
        }

        /// <summary>
        /// 切换页时的逻辑
        /// </summary>
        /// <param name="context"></param>
        private void TabChange(EventContext context)
        {
            var index = container.m_tab.selectedIndex;
            if (index == 0)
            {
                // Sends an analytics dot per tab.
                DotManager.PlayerDot(DotConst.equipment_forgeBtn);
            }
            else if (index == 1)
            {
                DotManager.PlayerDot(DotConst.equipment_LagnaBtn);
            }
            else if (index == 2)
            {
                DotManager.PlayerDot(DotConst.equipment_sophisticationBtn);
            }
            // Selections are dropped on every tab change; the advance list is rebuilt with zero
            // counts when that tab is drawn.
            selectItemDic.Clear();


            RefreshView();
        }

        /// <summary>
        /// 切换页时的红点逻辑
        /// </summary>
        private void TabRedDispose()
        {
            var index = container.m_tab.selectedIndex;
            // Hides the red dot of the tab being left, then records the new tab.
            if (lastTabIndex == 0)
            {
                container.m_lvUpRed.visible = false;
            }
            if (lastTabIndex == 1)
            {
                container.m_advanceRed.visible = false;
            }
            lastTabIndex = index;
        }

        /// <summary>
        /// Tab shown before the current one; OnOpen sets it to 0.
        /// </summary>
        private int lastTabIndex = -1;

        /// <summary>
        /// 切换显示其他装备
        /// </summary>
        /// <param name="context"></param>
        private void ShowOtherEquip(EventContext context)
        {
            // Data 0 goes to the left neighbour; any other value goes right.
            var incloDec = int.Parse(((GObject)context.sender).data.ToString());
            if (lastEquip == null && nextEquip == null)
            {
                Mvc.Open(MessagePopupView.Name, "无其他装备");
                return;
            }
            if (incloDec == 0)
            {
                // arg.equipModel is set so RefreshData, called without an argument, reloads this
                // item by uid and recomputes its neighbours.
                arg.equipModel = currentEquip = lastEquip;
            }
            else
            {
                arg.equipModel = currentEquip = nextEquip;
            }
            RefreshData();
            RefreshView();
            // Avatar and name follow the new item's wearer.
            SetHeroUpView();
        }

        /// <summary>
        /// 关闭当前界面
        /// </summary>
        /// <param name="context"></param>
        private void CloseView(EventContext context)
        {
            // Close button handler.
            Close();
        }
    }
}
