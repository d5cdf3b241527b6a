/*
 * Two fight-statistics windows, an inventory-full prompt and two GM panels, each built on
 * FairyBaseView and following the same pattern: the constructor sets the resource path, layer and
 * level, Init binds and builds the FairyGUI container, and OnOpen wires the buttons and loads
 * data. The statistics view takes an array of reports and pages through them. For the shown report
 * it splits the fight roles into two camps, sums each camp's attack, injury and cure totals, sorts
 * both lists, and lets the list item renderers draw each role's share of its camp's totals. The GM
 * views read the config tables into combo boxes or lists and send the typed values to the server
 * through SocketRequests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using game.fairy;
namespace game
{
    public class JourneyFightStatisticsView : FairyBaseView<game.ui.FightStatistics.UI_FightStatisticsView, object, object>
    {
        public static readonly string Name = typeof(JourneyFightStatisticsView).FullName;

        /// <summary>
        /// Position in arg.reports of the report on screen; the page buttons move it and Refresh
        /// reads it to decide which page buttons to show.
        /// </summary>
        private int index;
        private Arg arg;
        /// <summary>
        /// Roles whose camp is not 0; they fill the m_army0 panel, which shows the opponent's head
        /// and name.
        /// </summary>
        private List<game.fight.role.FightRole> army0List;
        /// <summary>
        /// Roles of camp 0; they fill the m_army1 panel, which shows the local player's avatar and
        /// name from DB.MainDB.
        /// </summary>
        private List<game.fight.role.FightRole> army1List;
        /// <summary>
        /// The six per-camp sums are rebuilt by Refresh and act as the denominators of each row's
        /// percentage bars.
        /// </summary>
        private float army0AtkTotal;
        private float army0InjuredTotal;
        private float army0CureTotal;
        private float army1AtkTotal;
        private float army1InjuredTotal;
        private float army1CureTotal;

        public JourneyFightStatisticsView()
        {
            army0List = new List<game.fight.role.FightRole>();
            army1List = new List<game.fight.role.FightRole>();
            resPath = "ui/FightStatistics";
            lv = com.fentavan.mvc.MvcConst.View_Lv_2;
            this.layer = com.fentavan.mvc.MvcConst.Windows_Layer;
        }
        public override void Init()
        {
            game.ui.FightStatistics.FightStatisticsBinder.BindAll();
            InitContainer(game.ui.FightStatistics.UI_FightStatisticsView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            // The list renderers index army0List and army1List, so those lists must be filled
            // before numItems is set.
            container.m_army0.m_list.itemRenderer = Army0ItemRenderer;
            container.m_army1.m_list.itemRenderer = Army1ItemRenderer;
        }
        private void Army1ItemRenderer(int index, FairyGUI.GObject item)
        {
            game.fight.role.FightRole role = army1List[index];
            game.ui.FightStatistics.UI_StatisticalItem view = FairyILRObject.Cast<game.ui.FightStatistics.UI_StatisticalItem>(item);
            ItemRenderer(role, view, army1AtkTotal, army1InjuredTotal, army1CureTotal);
        }
        private void Army0ItemRenderer(int index, FairyGUI.GObject item)
        {
            game.fight.role.FightRole role = army0List[index];
            game.ui.FightStatistics.UI_StatisticalItem view = FairyILRObject.Cast<game.ui.FightStatistics.UI_StatisticalItem>(item);
            ItemRenderer(role, view, army0AtkTotal, army0InjuredTotal, army0CureTotal);
        }
        private void ItemRenderer(game.fight.role.FightRole data, game.ui.FightStatistics.UI_StatisticalItem view, float atkTotal, float injuredTotal, float cureTotal)
        {
            UICommonUtils.SetHeroAvatar(view.m_avatar, data.data.configId, data.data.quality);
            // The bar value is this role's share of its camp total as a percentage. For example,
            // an atkTotal of 250 against a camp total of 1000 gives 25, shown as "25.0%". A camp
            // total of zero or less shows 0 and avoids dividing by zero.
            view.m_attackBar.value = atkTotal <= 0f ? 0f : data.atkTotal / atkTotal * 100f;
            view.m_injureBar.value = injuredTotal <= 0f ? 0f : data.injuredTotal / injuredTotal * 100f;
            view.m_cureBar.value = cureTotal <= 0f ? 0f : data.cureTotal / cureTotal * 100f;
            view.m_attackBar.m_value.text = string.Format("{0:F1}%", view.m_attackBar.value);
            view.m_injureBar.m_value.text = string.Format("{0:F1}%", view.m_injureBar.value);
            view.m_cureBar.m_value.text = string.Format("{0:F1}%", view.m_cureBar.value);
            view.m_attackBar.m_num.text = ConverNum(data.atkTotal);
            view.m_injureBar.m_num.text = ConverNum(data.injuredTotal);
            view.m_cureBar.m_num.text = ConverNum(data.cureTotal);
        }
        /// <summary>
        /// Shortens large numbers for the bar labels. Values under 10000 print as is. Under 1000000
        /// they are divided by 10000, so 123456 becomes "12.35" plus the first suffix. Under
        /// 100000000 they are divided by 1000000, so 2500000 becomes "2.50" plus the second suffix.
        /// Larger values are divided by 100000000. The final return is reached only for NaN,
        /// because every comparison with NaN is false.
        /// </summary>
        private string ConverNum(float num)
        {
            if (num < 10000f)
                return num.ToString();
            if (num < 1000000f)
                return string.Format("{0:F2}万", num / 10000f);
            if (num < 100000000f)
                return string.Format("{0:F2}百万", num / 1000000f);
            if (num >= 100000000f)
                return string.Format("{0:F2}亿", num / 100000000f);
            return num.ToString();
        }
        public override void OnOpen(object param)
        {
            base.OnOpen(param);
            // The parameter must be an Arg with at least one report, since the first report is
            // shown right away.
            arg = (Arg)param;
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_replyBtn.onClick, OnClickReplyBtn);
            OnClick(container.m_nextBtn.onClick, OnClickNextBtn);
            OnClick(container.m_lastBtn.onClick, OnClickLastBtn);
            // The m_haveMore controller switches to page 1 only when there is more than one report
            // to page through.
            container.m_haveMore.selectedIndex = arg.reports.Length > 1 ? 1 : 0;
            index = 0;
            Refresh(arg.reports[index]);
        }
        private void OnClickLastBtn(FairyGUI.EventContext context)
        {
            // Clamps at the first report and does nothing when already there. With index 0,
            // Max(-1, 0) is 0, which equals index, so no refresh happens.
            int target = Math.Max(index - 1, 0);
            if (index == target)
                return;
            index = target;
            Refresh(arg.reports[index]);
        }
        private void OnClickNextBtn(FairyGUI.EventContext context)
        {
            // Clamps at the last report. With three reports and index 2, Min(3, 2) is 2, so the
            // click is ignored.
            int target = Math.Min(index + 1, arg.reports.Length - 1);
            if (index == target)
                return;
            index = target;
            Refresh(arg.reports[index]);
        }
        /// <summary>
        /// Rebuilds both camp panels for one report. The lists and totals are fields that persist
        /// across pages, so they are cleared and zeroed first; without that, paging would pile up
        /// roles and sums from earlier reports.
        /// </summary>
        private void Refresh(Report report)
        {
            army0List.Clear();
            army1List.Clear();
            army0AtkTotal = 0f;
            army0InjuredTotal = 0f;
            army0CureTotal = 0f;
            army1AtkTotal = 0f;
            army1InjuredTotal = 0f;
            army1CureTotal = 0f;
            // The next button shows only if a later report exists, and the last button only if an
            // earlier one exists.
            container.m_nextBtn.visible = index + 1 <= arg.reports.Length - 1;
            container.m_lastBtn.visible = index - 1 >= 0;
            foreach (game.fight.role.FightRole role in report.fightRoles)
            {
                // Camp 0 goes to army1, the panel labelled with the player's own name; every other
                // camp value goes to army0.
                if (role.data.camp == 0)
                {
                    army1List.Add(role);
                    army1AtkTotal += role.atkTotal;
                    army1InjuredTotal += role.injuredTotal;
                    army1CureTotal += role.cureTotal;
                }
                else
                {
                    army0List.Add(role);
                    army0AtkTotal += role.atkTotal;
                    army0InjuredTotal += role.injuredTotal;
                    army0CureTotal += role.cureTotal;
                }
            }
            // Sorting and summing must finish before numItems is set, because setting numItems
            // makes the list call the item renderers, which read these lists and totals.
            army0List.Sort(Sort);
            army1List.Sort(Sort);
            container.m_army0.m_list.numItems = army0List.Count;
            container.m_army1.m_list.numItems = army1List.Count;
            // A win value of 1 counts as a win for the army1 (camp 0) side. That side gets the
            // flash and win art, and army0 gets the opposite.
            bool won = report.response.fightResult.win == 1;
            container.m_army1.m_flash.visible = won;
            container.m_army0.m_flash.visible = !won;
            container.m_army1.m_resultIron.url = won ? "ui://Common/winIcon" : "ui://Common/loseIcon";
            container.m_army1.m_resultFlag.url = won ? "ui://FightStatistics/winFlag" : "ui://FightStatistics/loseFlag";
            container.m_army0.m_resultIron.url = won ? "ui://Common/loseIcon" : "ui://Common/winIcon";
            container.m_army0.m_resultFlag.url = won ? "ui://FightStatistics/loseFlag" : "ui://FightStatistics/winFlag";
            // Replay is hidden for reports marked as given up.
            container.m_replyBtn.visible = !report.isGiveUp;
            container.m_title.text = arg.reports[index].title;
            container.m_army0.m_avatar.url = UICommonUtils.GetHeroUrl84X84(report.armyHead);
            // The opponent name comes from the fight result when it is not empty, and otherwise
            // from the report's own armyName.
            container.m_army0.m_armyName.text = report.response.fightResult.name == "" ? report.armyName : report.response.fightResult.name;
            container.m_army1.m_avatar.url = UICommonUtils.GetHeroUrl84X84(DB.MainDB.playerInfoStruct.avatarId);
            container.m_army1.m_armyName.text = DB.MainDB.playerInfoStruct.name;
        }
        /// <summary>
        /// Comparison for List.Sort that orders by the hero table's npc_type and then by data.index
        /// within the same type. npc_type 2 comes first, then 1, then 0. For example, roles with
        /// types 0, 2 and 1 sort as 2, 1, 0. Any other type compared from the x side returns 0.
        /// </summary>
        private int Sort(game.fight.role.FightRole x, game.fight.role.FightRole y)
        {
            game.tab.HeroBean heroX = TableManager.GetHeroData(x.data.configId);
            game.tab.HeroBean heroY = TableManager.GetHeroData(y.data.configId);
            if (heroX.npc_type == 2)
            {
                if (heroY.npc_type == 2)
                    return x.data.index.CompareTo(y.data.index);
                return -1;
            }
            if (heroX.npc_type == 0)
            {
                if (heroY.npc_type == 0)
                    return x.data.index.CompareTo(y.data.index);
                return 1;
            }
            if (heroX.npc_type == 1)
            {
                if (heroY.npc_type == 0)
                    return -1;
                if (heroY.npc_type == 2)
                    return 1;
                return x.data.index.CompareTo(y.data.index);
            }
            return 0;
        }
        private void OnClickReplyBtn(FairyGUI.EventContext context)
        {
            // Records a tracking dot before opening the replay.
            com.fentavan.manager.DotManager.PlayerDot(Script.game.constant.DotConst.expedition_Combat_playbackBtn);
            Report report = arg.reports[index];
            // Opens the battle view in playback mode with the stored fight response, so the fight
            // is replayed from the report's data.
            com.fentavan.mvc.Mvc.Open(JourneyBattleView.Name, new JourneyBattleView.Arg
            {
                battleData = report.response,
                title = report.title,
                isPlayBack = true,
                starType = report.startType
            });
        }
        private void OnClickCloseBtn(FairyGUI.EventContext context)
        {
            Close();
        }
        public class Arg
        {
            /// <summary>
            /// Pages shown by the statistics view, in order; index points into this array.
            /// </summary>
            public Report[] reports;
        }
        public class Report
        {
            public game.proto.FightResultResponse response;
            public string title;
            public int startType;
            public string armyName;
            public int armyHead;
            public bool isGiveUp;
            /// <summary>
            /// Each role carries its camp, config id, quality, index and the atk, injured and cure
            /// totals that Refresh sums.
            /// </summary>
            public game.fight.role.FightRole[] fightRoles;
        }
    }
    public class FullPackagePopupView : FairyBaseView<game.ui.FullPackagePopup.UI_FullPackagePopupView, object, object>
    {
        public static readonly string Name = typeof(FullPackagePopupView).FullName;

        private Action callback;

        public FullPackagePopupView()
        {
            resPath = "ui/FullPackagePopup";
            lv = com.fentavan.mvc.MvcConst.View_Lv_2;
            this.layer = com.fentavan.mvc.MvcConst.Windows_Layer;
        }
        public override void Init()
        {
            game.ui.FullPackagePopup.FullPackagePopupBinder.BindAll();
            InitContainer(game.ui.FullPackagePopup.UI_FullPackagePopupView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
        }
        public override void OnOpen(object param)
        {
            // The parameter is an optional Action; it is called only when the player chooses to
            // clear the bag.
            callback = (Action)param;
            OnClick(container.m_clearBtn.onClick, Clear);
            OnClick(container.m_closeBtn.onClick, OnClickClose);
        }
        private void OnClickClose(FairyGUI.EventContext context)
        {
            Close();
        }
        /// <summary>
        /// Opens the equipment bag, runs the caller's callback if one was given, and then closes
        /// this popup.
        /// </summary>
        private void Clear(FairyGUI.EventContext context)
        {
            com.fentavan.mvc.Mvc.Open(EquipBagView.Name, null);
            callback?.Invoke();
            Close();
        }
    }
    public class GMCustomEquipView : FairyBaseView<game.ui.GM.UI_CustomEquipView, object, object>
    {
        public static readonly string Name = typeof(GMCustomEquipView).FullName;

        /// <summary>
        /// The equipment rows currently listed. InitData refills it with every Item row of type 3,
        /// and Search may replace it with a filtered list.
        /// </summary>
        private List<game.tab.ItemBean> equipList;

        public GMCustomEquipView()
        {
            equipList = new List<game.tab.ItemBean>();
            resPath = "ui/GM";
            this.layer = com.fentavan.mvc.MvcConst.Top_Layer;
            lv = com.fentavan.mvc.MvcConst.View_Lv_3;
        }
        public override void Init()
        {
            game.ui.GM.GMBinder.BindAll();
            InitContainer(game.ui.GM.UI_CustomEquipView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_closeBtn.onClick.Add(Close);
            InitData();
            container.m_equipList.itemRenderer = EquipRender;
            // The list is virtual, so EquipRender runs for recycled item objects as they scroll
            // into view.
            container.m_equipList.SetVirtual();
            container.m_equipList.numItems = equipList.Count;
            OnClick(container.m_searchBtn.onClick, Search);
            OnClick(container.m_equipGmBtn.onClick, CustomEquip);
        }
        private void CustomEquip(FairyGUI.EventContext context)
        {
            // The typed id is checked against the equip table, and a message popup is shown before
            // any request is sent if it is not found.
            int equipId = SetNum(container.m_equip_id.asTextInput.text);
            if (TableManager.GetEquipData(equipId) == null)
            {
                com.fentavan.mvc.Mvc.Open(MessagePopupView.Name, "请输入正确的装备id");
                return;
            }
            int quality = SetNum(container.m_equip_pinzhi.asTextInput.text);
            int level = SetNum(container.m_equip_lv.asTextInput.text);
            int starLevel = SetNum(container.m_equip_starlv.asTextInput.text);
            int count = SetNum(container.m_equip_num.asTextInput.text);
            game.protocol.SocketRequests.GmCustomEquip(equipId, quality, level, starLevel, count);
        }
        /// <summary>
        /// Empty or null input counts as 0. Non-numeric text makes Convert.ToInt32 throw a
        /// FormatException.
        /// </summary>
        private int SetNum(string str)
        {
            if (str == null || str == "")
                return 0;
            return Convert.ToInt32(str);
        }
        private void Search(FairyGUI.EventContext context)
        {
            string keyword = container.m_searchText.asTextInput.text;
            // Filtering always starts from the full equipment set, so a new keyword is not limited
            // by the previous search. An empty keyword restores the full list.
            InitData();
            if (keyword != "")
            {
                List<game.tab.ItemBean> matches = new List<game.tab.ItemBean>();
                foreach (game.tab.ItemBean equip in equipList)
                {
                    // A row matches when the keyword appears anywhere in its name or in its id as
                    // text. For example, "12" matches ids 12 and 3120.
                    if (equip.name.IndexOf(keyword) != -1 || equip.id.ToString().IndexOf(keyword) != -1)
                        matches.Add(equip);
                }
                equipList = matches;
            }
            container.m_equipList.numItems = equipList.Count;
        }
        private void EquipRender(int index, FairyGUI.GObject item)
        {
            game.tab.ItemBean equip = equipList[index];
            game.ui.GM.UI_GmItem view = FairyILRObject.Cast<game.ui.GM.UI_GmItem>(item);
            view.m_itemName.text = "装备名字：" + ColorQualityUtils.GetStrByQuality(equip.quality, equip.name);
            view.m_itemNum.text = "数量：" + equip.maxnum;
            // The bean is stored on the item object so that the click handler can read it back
            // from context.sender.
            view.data = equip;
            OnClick(view.onClick, SetHeroText);
        }
        /// <summary>
        /// Clicking a row copies that equipment's id into the id input, ready for CustomEquip.
        /// </summary>
        private void SetHeroText(FairyGUI.EventContext context)
        {
            game.tab.ItemBean equip = (game.tab.ItemBean)((FairyGUI.GObject)context.sender).data;
            container.m_equip_id.asTextInput.text = string.Format("{0}", equip.id);
        }
        private void InitData()
        {
            equipList.Clear();
            List<game.tab.ItemBean> items = TableManager.GetTable<game.tab.ItemBean>("Item").Values.ToList();
            foreach (game.tab.ItemBean item in items)
            {
                if (item.type == 3)
                    equipList.Add(item);
            }
        }
    }
    public class GMCustomExpeditionView : FairyBaseView<game.ui.GM.UI_CustomExpeditonView, object, object>
    {
        public static readonly string Name = typeof(GMCustomExpeditionView).FullName;

        private List<game.tab.ExpeditionLevelBean> difficultyList;
        private List<game.tab.ExpeditionMapBean> tab;
        private List<int> tierList;
        private List<game.tab.ExpeditionElementBean> elementList;
        private List<game.tab.ExpeditionElementBean> atifactList;

        public GMCustomExpeditionView()
        {
            difficultyList = new List<game.tab.ExpeditionLevelBean>();
            this.tab = new List<game.tab.ExpeditionMapBean>();
            tierList = new List<int>();
            elementList = new List<game.tab.ExpeditionElementBean>();
            atifactList = new List<game.tab.ExpeditionElementBean>();
            resPath = "ui/GM";
            this.layer = com.fentavan.mvc.MvcConst.Top_Layer;
            lv = com.fentavan.mvc.MvcConst.View_Lv_3;
        }
        public override void Init()
        {
            game.ui.GM.GMBinder.BindAll();
            InitContainer(game.ui.GM.UI_CustomExpeditonView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_closeBtn.onClick.Add(Close);
            OnClick(container.m_trialGmBtn.onClick, CustomTrial);
        }
        private int SetNum(string str)
        {
            if (str == null || str == "")
                return 0;
            return Convert.ToInt32(str);
        }
        /// <summary>
        /// The combo indexes are used directly as list positions. This works because OnOpen builds
        /// both combos from difficultyList and atifactList in the same order. The difficulty sent
        /// is the 1-based combo position, and items is passed on as raw text.
        /// </summary>
        private void CustomTrial(FairyGUI.EventContext context)
        {
            int levelId = difficultyList[container.m_difficultyCombo.selectedIndex].id;
            int difficulty = container.m_difficultyCombo.selectedIndex + 1;
            int trialCount = SetNum(container.m_trialcount.asTextInput.text);
            int residueCount = SetNum(container.m_trialResidueCount.asTextInput.text);
            int artifactId = atifactList[container.m_atifactCombo.selectedIndex].id;
            int integral = SetNum(container.m_trialIntegral.asTextInput.text);
            string items = container.m_trialItemText.asTextInput.text;
            game.protocol.SocketRequests.GmCustomExpedition(levelId, difficulty, trialCount, residueCount, artifactId, integral, items);
        }
        /// <summary>
        /// Reloads the level, map and element tables on each open. The difficulty combo always
        /// resets to the first level.
        /// </summary>
        public override void OnOpen(object param)
        {
            difficultyList = TableManager.GetTable<game.tab.ExpeditionLevelBean>("ExpeditionLevel").Values.ToList();
            this.tab = TableManager.GetTable<game.tab.ExpeditionMapBean>("ExpeditionMap").Values.ToList();
            List<string> levelNames = new List<string>();
            foreach (game.tab.ExpeditionLevelBean level in difficultyList)
                levelNames.Add(level.levelname);
            container.m_difficultyCombo.items = levelNames.ToArray();
            container.m_difficultyCombo.selectedIndex = 0;
            elementList = TableManager.GetTable<game.tab.ExpeditionElementBean>("ExpeditionElement").Values.ToList();
            atifactList.Clear();
            foreach (game.tab.ExpeditionElementBean element in elementList)
            {
                // Only elements of type 6 are offered in the artifact combo.
                if (element.type == 6)
                    atifactList.Add(element);
            }
            List<string> artifactNames = new List<string>();
            foreach (game.tab.ExpeditionElementBean artifact in atifactList)
                artifactNames.Add(artifact.txt);
            container.m_atifactCombo.items = artifactNames.ToArray();
        }
    }
}
