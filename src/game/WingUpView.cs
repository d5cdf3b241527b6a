/*
 * Drives the upgrade screen for one wing equipped on a hero, which has three activities.
 * Cultivation spends feather items to raise the wing's progress toward its ceiling. Breakthrough
 * consumes a set number of unworn wings once progress reaches the ceiling. Talent learning uses
 * one talent item. Init wires the controls and loads the three candidate lists from DB. OnOpen
 * takes the wing from its Arg, renders everything and subscribes to the server responses. Choices
 * collect in selectCultivateDic, selectBreakthroughDataDic and selectTalentData and are sent
 * through SocketRequests. Each response refreshes DB-backed data, clears choices and redraws. The
 * flags canBreakthrough and isMax steer most button, text and progress logic, so they must be
 * recomputed before that logic runs.
 */
namespace game
{

    using game.constant;
    using game.fairy;
    using game.model;
    using game.protocol;
    using game.proto;
    using game.tab;
    using com.fentavan.mvc;
    using com.fentavan.net.socket;
    using game.ui.WingUp;
    using FairyGUI;
    using Script.game.constant;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class WingUpView : FairyBaseView<UI_WingUpView, object, object>
    {
        /// <summary>
        /// Identifier of this view, built from its full type name, following the way other views
        /// here are opened through their Name.
        /// </summary>
        public static readonly string Name = typeof(WingUpView).FullName;

        /// <summary>
        /// The wing being upgraded. The breakthrough response replaces it with a new model built
        /// from its info, and the talent response replaces it with a fresh DB lookup.
        /// </summary>
        private EquipModel wingData;

        /// <summary>
        /// Feather items offered for cultivation. Loaded by InitData and reloaded after each
        /// cultivation response, because the owned amounts change.
        /// </summary>
        private List<ItemModel> cultivateDataList;
        /// <summary>
        /// Unworn wings offered as breakthrough material, in the sort order given to
        /// GetNoWearWingList.
        /// </summary>
        private List<EquipModel> breakthroughDataList;
        /// <summary>
        /// Talent items offered on the talent tab. Reloaded after a talent is learned so that the
        /// used item disappears.
        /// </summary>
        private List<ItemModel> talentDataList;

        /// <summary>
        /// Maps a feather item uid to the count chosen for cultivation. The plus and minus buttons
        /// keep each count between 1 and the owned amount. CultureAllWing may overwrite counts in
        /// bulk.
        /// </summary>
        private Dictionary<string, int> selectCultivateDic = new Dictionary<string, int>();
        /// <summary>
        /// Wings chosen as breakthrough material, keyed by uid. Every adding path stops once the
        /// count reaches wingConfig.consumption[0].num.
        /// </summary>
        private Dictionary<string, EquipModel> selectBreakthroughDataDic = new Dictionary<string, EquipModel>();
        /// <summary>
        /// The single chosen talent item, or null when nothing is chosen.
        /// </summary>
        private ItemModel selectTalentData;

        /// <summary>
        /// Progress value last shown on the bar, so that RefreshProgress can animate from it.
        /// Seeded in OnOpen and updated at the end of every RefreshProgress.
        /// </summary>
        private int tempProgress = -1;

        /// <summary>
        /// True when progress has reached the cultivation ceiling. Only SetBreakthrough writes it,
        /// and only while the wing is not at max.
        /// </summary>
        private bool canBreakthrough;

        /// <summary>
        /// Result of wingData.isTalentMax(). While true, the progress bar, red dots and
        /// breakthrough button are hidden or disabled.
        /// </summary>
        private bool isMax;


        /// <summary>
        /// Parameter object expected by OnOpen. Only wingData and heroUpModel are read in this
        /// class.
        /// </summary>
        public class Arg
        {
            public EquipModel wingData;
            public HeroUpModel heroUpModel;
            public System.Object Data;
        }
        /// <summary>
        /// Kept after OnOpen so that later handlers can reach heroUpModel, for unequipping,
        /// replacing and the better-wing red point.
        /// </summary>
        Arg arg;


        /// <summary>
        /// Sets the UI package path, the display layer and the view level used by the base view.
        /// </summary>
        public WingUpView() : base()
        {
            resPath = "ui/WingUp";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_2;
        }
        /// <summary>
        /// WingUpBinder.BindAll registers the generated component classes before CreateInstance
        /// builds the root. A background mask is then laid over a 750 by 1334 area from the origin.
        /// Finally the buttons are wired and the candidate lists are loaded.
        /// </summary>
        public override void Init()
        {
            WingUpBinder.BindAll();
            InitContainer(UI_WingUpView.CreateInstance());

            showBgMask(.8f, 0, 0, 750, 1334);

            InitBtn();
            InitData();
        }

        /// <summary>
        /// Casts the parameter straight to Arg, so any other object, or a null that makes
        /// arg.wingData throw, fails here. The list rendering that follows relies on the lists
        /// InitData loaded during Init.
        /// </summary>
        public override void OnOpen(object param)
        {
            arg = (Arg)param;
            wingData = arg.wingData;

            GameLog.DalrovioDebug("BgID:" + wingData.severData.id);


            // Seeding tempProgress before rendering makes the first RefreshProgress animate from
            // the progress at opening.
            tempProgress = wingData.severData.progress;
            InitWingView();
            // Registers handlers for the advance, breakthrough and talent responses. A hero equip
            // replacement response closes the view.
            onCmd(CmdConst.S_WingAdvance, WingCultivate);

            onCmd(CmdConst.S_WingBreakThrough, WingBreakthrough);

            onCmd(CmdConst.S_WingTalent, WingTalent);

            onCmd(CmdConst.S_ReplaceHeroEquip, CloseWingView);
        }


        #region 基础数据
        /// <summary>
        /// Pulls the three candidate lists from the bag and equipment DBs. Called from Init and
        /// again after breakthrough and talent responses, once the DB has dropped the consumed
        /// entries.
        /// </summary>
        private void InitData()
        {

            cultivateDataList = DB.BagDB.GetAllFeatherList(SortConst.ItemModelSort2);
            breakthroughDataList = DB.EquipDB.GetNoWearWingList(SortConst.EquipModelSort2);
            talentDataList = DB.BagDB.GetAlltalentList(SortConst.ItemModelSort2);



        }
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化页面按钮
        /// </summary>
        private void InitBtn()
        {
            // m_type is the tab controller. Index 0 is cultivation or breakthrough, and index 1 is
            // talents. m_isBreakthrough switches the first tab between its cultivation and
            // breakthrough states.
            container.m_type.onChanged.Add(RefreshView);
            container.m_isBreakthrough.onChanged.Add(RefreshBreakthroughView);

            OnClick(container.m_ruleBtn.onClick, ShowRule);
            OnClick(container.m_showBtn.onClick, ShowIcon);
            OnClick(container.m_replaceBtn.onClick, ReplaceWing);
            OnClick(container.m_dischargeBtn.onClick, RemoveEquip);

            OnClick(container.m_cultureBtn.onClick, CultureWing);
            OnClick(container.m_cultureAllBtn.onClick, CultureAllWing);
            OnClick(container.m_breakthroughBtn.onClick, BreakthroughWing);
            OnClick(container.m_learnBtn.onClick, LearnWing);
            OnClick(container.m_closeBtn.onClick, CloseView);

            OnClick(container.m_selectAll.onClick, SelectAll);
        }
        /// <summary>
        /// Clears the breakthrough selection and, if the checkbox is now checked, takes the first
        /// `need` wings in list order. For example, with need 3 and five candidates, the first
        /// three are chosen. If fewer wings exist than needed, all of them are chosen and the
        /// breakthrough button stays gray. Unchecking leaves the selection empty.
        /// </summary>
        private void SelectAll(EventContext context)
        {
            selectBreakthroughDataDic.Clear();
            if (context.sender.asButton.selected)
            {
                int need = wingData.wingConfig.consumption[0].num;
                for (int i = 0; i < breakthroughDataList.Count; i++)
                {
                    string uid = breakthroughDataList[i].severData.id;
                    // The count is checked before each add, so the loop stops exactly at need.
                    if (selectBreakthroughDataDic.Count == need)
                    {
                        break;
                    }
                    selectBreakthroughDataDic.Add(uid, DB.EquipDB.GetEquipModelByUid(uid));
                }
            }
            // Resetting numItems re-renders the virtual list, so each row picks up its new
            // selected state.
            container.m_breakthroughList.numItems = breakthroughDataList.Count;
            RefreshBtnAndText();
        }
        private void CloseView(EventContext context)
        {
            Close();
        }



        /// <summary>
        /// 突破按钮
        /// </summary>
        /// <param name="context"></param>
        private void BreakthroughWing(EventContext context)
        {

            //突破的数量
            string[] uids = selectBreakthroughDataDic.Keys.ToArray();
            if (selectBreakthroughDataDic.Count != 0 && uids.Length == wingData.wingConfig.consumption[0].num)
            {
                List<string> keys = selectBreakthroughDataDic.Keys.ToList();
                for (int i = 0; i < keys.Count; i++)
                {
                    EquipModel model = selectBreakthroughDataDic[keys[i]];

                    if (model.severData.equipLv > 1 && model.severData.equipLv > wingData.severData.equipLv)
                    {
                        Mvc.Open(WingBreakthroughTipsView.Name, new WingBreakthroughTipsView.Arg()
                        {
                            data = wingData,
                            dic = selectBreakthroughDataDic
                        });
                        return;
                    }
                }

                // The result is handled by WingBreakthrough through the S_WingBreakThrough
                // subscription.
                SocketRequests.WingBreakThrough(wingData.severData.id, selectBreakthroughDataDic.Keys.ToArray());
            }
        }

        private void CultivateLong(EventContext context)
        {
        }

        /// <summary>
        /// Relies on the learn button being grayed and untouchable while no talent item is chosen.
        /// RefreshBtnInTalent and ReSetDataAndBtn arrange this, and without it selectTalentData
        /// would be null here.
        /// </summary>
        private void LearnWing(EventContext context)
        {
            SocketRequests.WingTalent(wingData.severData.id, selectTalentData.serverData.id);
         }

        /// <summary>
        /// 一键培养
        /// </summary>
        /// <param name="context"></param>
        private void CultureAllWing(EventContext context)
        {

            // GetAllCulture already includes current progress and any existing choices, so need is
            // what remains up to the ceiling.
            int tongji = GetAllCulture();//已经选择了的数据

            int need = wingData.wingConfig.cultivate_ceiling - tongji;



            if (need <= 0)
            {
                GameLog.DalrovioDebug("当前选择的物品增加的培养值大于需要升级的培养值，相当于没点");
                return;
            }

            for (int i = 0; i < cultivateDataList.Count; i++)
            {

                GameLog.DalrovioDebug("需要的值：" + need);
                GameLog.DalrovioDebug("选择的值：" + GetAllCulture());

                // The loop ends once the projected progress reaches the ceiling. Items that were
                // chosen earlier but come later in the list keep their counts.
                if (wingData.wingConfig.cultivate_ceiling <= GetAllCulture())
                {
                    GameLog.DalrovioDebug("自动选择完毕");
                    break;
                }

                ItemModel data = cultivateDataList[i];
                string uid = data.serverData.id;
                int num = data.serverData.itemAmount;
                // effect_param1 is the cultivation points one unit adds, the same value
                // GetAllCulture multiplies by.
                int ItemAdd = data.ItemConfig.effect_param1;

                //之前有选过的，都当做没选
                if (selectCultivateDic.ContainsKey(uid))
                {
                    selectCultivateDic[uid] = 0;
                    tongji = GetAllCulture();
                    need = wingData.wingConfig.cultivate_ceiling - tongji;
                }

                // The need left after taking the whole stack. An item worth 0 points leaves
                // tempCount equal to the positive need, so it lands in the take-all branch and the
                // division below never sees zero.
                int tempCount = need - ItemAdd * num;

                GameLog.DalrovioDebug("tempCount=" + tempCount);

                //现在提升的培养值超过了需要的提升的培养值
                if (tempCount <= 0)
                {
                    if (tempCount == 0)
                    {
                        //相等，并且需求量刚刚不超过需要
                        GameLog.DalrovioDebug("刚刚好足够");
                        if (selectCultivateDic.ContainsKey(uid))
                        {
                            selectCultivateDic[uid] = num;
                        }
                        else
                        {
                            selectCultivateDic.Add(uid, num);
                        }
                    }
                    else
                    {
                        //超出了要的培养值，需要判断一下有几个，这里特殊是因为有时候需要1个半，那么只能选择两个了
                        double count = Math.Ceiling(need * 1.0 / ItemAdd);

                        if (selectCultivateDic.ContainsKey(uid))
                        {
                            selectCultivateDic[uid] = Convert.ToInt32(count);
                        }
                        else
                        {
                            selectCultivateDic.Add(uid, Convert.ToInt32(count));
                        }
                    }
                }
                else
                {
                    //这种情况是有很多，全都加上
                    if (selectCultivateDic.ContainsKey(uid))
                    {
                        selectCultivateDic[uid] = num;
                    }
                    else
                    {
                        selectCultivateDic.Add(uid, num);
                    }
                    // The rest of the list only has to cover what this full stack left over.
                    need = tempCount;
                }
            }
            // Redraws the counts on the cultivation rows and the added-value text.
            RefreshList(0);
            SetText();
        }

        /// <summary>
        /// Returns the projected absolute progress: current server progress plus, for each chosen
        /// uid, count times points per unit. Uids no longer found in the bag add nothing. Example:
        /// progress 30 with A×3 at 10 and B×2 at 25 gives 30 + 30 + 50 = 110. SetText subtracts
        /// progress again to show only the added amount.
        /// </summary>
        private int GetAllCulture()
        {
            int tongji = 0;

            List<string> keys = selectCultivateDic.Keys.ToList();

            for (int i = 0; i < keys.Count; i++)
            {
                //选择的物品的数目
                string key = keys[i];
                int num = selectCultivateDic[keys[i]];//数目
                ItemModel data = DB.BagDB.GetBagModelByUid(key);
                int add = 0;
                if (data != null)
                {
                    add = data.ItemConfig.effect_param1;
                }
                tongji = tongji + num * add;
            }

            return tongji + wingData.severData.progress;
        }


        /// <summary>
        /// 培养按钮
        /// </summary>
        /// <param name="context"></param>
        private void CultureWing(EventContext context)
        {
            if (!canBreakthrough && selectCultivateDic.Count == 0)
            {
                Mvc.Open(MessagePopupView.Name, "请选择材料。");
                return;
            }
            if (wingData.severData.progress >= wingData.wingConfig.cultivate_ceiling)
            {
                Mvc.Open(MessagePopupView.Name, "可以突破了。");
                return;
            }

            // Dictionary Keys and Values enumerate in the same order, so the count at index i
            // belongs to the uid at index i in the request.
            List<int> countList = selectCultivateDic.Values.ToList();
            List<string> uidList = selectCultivateDic.Keys.ToList();

            SocketRequests.WingAdvance(wingData.severData.id, countList.ToArray(), uidList.ToArray());
        }

        /// <summary>
        /// 卸下
        /// </summary>
        /// <param name="context"></param>
        private void RemoveEquip(EventContext context)
        {
            foreach (var v in DB.HeroDB.heroEquipPairs.Values.ToArray())
            {
                if (v.equipBagUid == wingData.severData.id && v.heroUpUid == arg.heroUpModel.netData.id)
                {
                    SocketRequests.DisboardHeroEquip(v.heroEquipUid);
                    Close();
                    return;
                }
            }
        }

        /// <summary>
        /// 替换羽翼
        /// </summary>
        /// <param name="context"></param>
        private void ReplaceWing(EventContext context)
        {
            // Opens the comparison view for this wing and hero so that a different wing can be
            // chosen.
            Mvc.Open(HeroWingCompareView.Name, new HeroWingCompareView.Arg()
            {
                equipModel = wingData,
                part = 7,
                heroUpModel = arg.heroUpModel
            });

        }
        /// <summary>
        /// 形象切换
        /// </summary>
        /// <param name="context"></param>
        private void ShowIcon(EventContext context)
        {

        }

        /// <summary>
        /// 规则按钮
        /// </summary>
        /// <param name="context"></param>
        private void ShowRule(EventContext context)
        {
            // Shows the rules text from the rules table in the shared tips popup.
            GameLog.DalrovioDebug("打开规则");
            game.tab.RulesBean data = TableManager.GetRulesData(111);

            CommonTipsView.Arg arg = new CommonTipsView.Arg()
            {
                title = "规则",
                content = data.txt,
            };

            Mvc.Open(CommonTipsView.Name, arg);
        }
        #endregion

        #region  页面切换
        /// <summary>
        /// 如果可以突破,保持是突破状态
        /// </summary>
        /// <param name="context"></param>
        private void RefreshBreakthroughView(EventContext context)
        {
            SetDataAndBtn(0);
            SetText();
        }
        /// <summary>
        /// 刷新页面
        /// </summary>
        /// <param name="context"></param>
        private void RefreshView(EventContext context)
        {
            int index = container.m_type.selectedIndex;

            SetBreakthrough();
            ReSetDataAndBtn(index);

            SetText();
            SetMax();
            if (index == 1)
            {
                container.m_isBreakthrough.selectedIndex = 0;
            }
            else
            {
                container.m_isBreakthrough.selectedIndex =
                    canBreakthrough ? 1 : 0;
            }
        }

        /// <summary>
        /// 切换页面是清数据
        /// </summary>
        /// <param name="index"></param>
        private void ReSetDataAndBtn(int index)
        {
            if (index == 0)
            {
                if (canBreakthrough)
                {
                    selectBreakthroughDataDic.Clear();
                    SetBtnGray(container.m_breakthroughBtn);
                    container.m_breakthroughList.numItems = breakthroughDataList.Count;

                }
                else
                {
                    selectCultivateDic.Clear();
                    container.m_cultivateList.numItems = cultivateDataList.Count;
                }
            }
            else if (index == 1)
            {
                selectTalentData = null;
                SetBtnGray(container.m_learnBtn);
                container.m_talentList.numItems = talentDataList.Count;

            }
        }
        /// <summary>
        /// 根据页签，设置按钮状态
        /// </summary>
        /// <param name="index"></param>
        private void SetDataAndBtn(int index = -1)
        {
            if (index == -1)
            {
                index = container.m_type.selectedIndex;
                RefreshBtnInCulture();
                RefreshBtnInTalent();
            }

            if (index == 0)
            {
                RefreshBtnInCulture();
            }
            if (index == 1)
            {
                RefreshBtnInTalent();
            }
        }
        /// <summary>
        /// 刷新通用技按钮
        /// </summary>
        private void RefreshBtnInTalent()
        {
            if (selectTalentData == null)
            {
                SetBtnGray(container.m_learnBtn);
            }
            else
            {
                ResetBtn(container.m_learnBtn);
            }
        }

        /// <summary>
        /// 设置羽翼培养按钮
        /// 1，如果满级，两个按钮都是灰的
        /// 2，可以突破选择满足灰，否则红
        /// 3，不可以突破，红
        /// </summary>
        private void RefreshBtnInCulture()
        {
            if (!isMax)
            {
                if (canBreakthrough)
                {
                    //可以突破
                    int curCount = selectBreakthroughDataDic.Count;
                    int need = wingData.wingConfig.consumption[0].num;
                    if (selectBreakthroughDataDic.Count == 0 || curCount < need)
                    {
                        SetBtnGray(container.m_breakthroughBtn);
                    }
                    else
                    {
                        ResetBtn(container.m_breakthroughBtn);
                    }

                }
            }

            SetBtnRed();
        }

        /// <summary>
        /// A dot appears when the matching wing check returns null, meaning no blocking error. Both
        /// cultivation buttons share one dot state. At max this does nothing, and SetMax hides the
        /// dots instead.
        /// </summary>
        public void SetBtnRed()
        {
            if (!isMax)
            {
                GObject child = container.m_cultureAllBtn.GetChild("red");
                container.m_cultureBtn.GetChild("red").visible = child.visible = wingData.GetWingCultureError() == null;
                container.m_breakthroughBtn.GetChild("red").visible = (wingData.GetWingBreakthroughError() == null);
            }
        }

        /// <summary>
        /// Setting touchable to false as well as graying the button is what actually blocks clicks
        /// on it.
        /// </summary>
        private void SetBtnGray(GButton btn)
        {
            btn.grayed = true;
            btn.touchable = false;
        }

        private void ResetBtn(GButton btn)
        {
            btn.grayed = false;
            btn.touchable = true;
        }
        #endregion

        #region  刷新数据
        #region 界面显示
        /// <summary>
        /// 左上羽翼信息，进度条，右侧属性
        /// </summary>
        private void InitWingView()
        {
            InitWingInfo();

            container.m_cultivateList.itemRenderer = CultivateRender;
            container.m_cultivateList.SetVirtual();
            container.m_breakthroughList.itemRenderer = BreakThroughRender;
            container.m_breakthroughList.SetVirtual();
            container.m_talentList.itemRenderer = TalentRender;
            container.m_talentList.SetVirtual();
            RefreshList(-1);
        }
        /// <summary>
        /// 刷新左上角羽翼信息
        /// </summary>
        private void InitWingInfo()
        {
            isMax = wingData.isTalentMax();

            // When quality_0 is 0, only the quality name is shown. Otherwise the colored quality
            // name is followed by "+" and quality_0.
            container.m_quality.text = wingData.wingConfig.quality_0 == 0 ? ColorQualityUtils.GetEquipQualityNameByQuality(wingData.GetQuality()) :
                string.Format("[color={0}]{1}+{2}", ColorQualityUtils.GetColorByQuality(wingData.GetQuality()),
                ColorQualityUtils.GetQualityNameByQuality(wingData.GetQuality()), wingData.wingConfig.quality_0);

            container.m_fightNum.SetVar("value", wingData.fightPower1.ToString()).FlushVars();

            // Next-level data is keyed by equipLv + 1. When no such row exists, the next-quality
            // text keeps whatever it showed before.
            var nextData = TableManager.GetWingsData(wingData.severData.equipLv + 1);
            if (nextData != null)
            {
                container.m_nextQuality.text = nextData.quality_0 == 0 ? ColorQualityUtils.GetEquipQualityNameByQuality(nextData.quality) :
                    string.Format("[color={0}]{1}+{2}", ColorQualityUtils.GetColorByQuality(nextData.quality),
                    ColorQualityUtils.GetQualityNameByQuality(nextData.quality), nextData.quality_0);
            }

            container.m_nextFightNum.SetVar("value", wingData.NextWingQualityPower().ToString()).FlushVars();

            // The replace button's red point shows when the DB reports a better wing for this
            // hero.
            container.m_replaceBtn.GetChild("redPoint").visible = DB.EquipDB.IsHaveBetterWing(arg.heroUpModel, wingData.severData.id);

            SetBreakthrough();
            SetAttr();
            InitProgress();
            SetText();
            SetDataAndBtn(-1);
            SetMax();
        }
        /// <summary>
        /// At max, hides the cultivation text and all three red dots, retitles the three buttons
        /// and grays the breakthrough button. When not at max it changes nothing, so it does not
        /// undo an earlier max state.
        /// </summary>
        private void SetMax()
        {
            if (isMax)
            {
                container.m_currentCultureText.visible = container.m_cultureAllBtn.GetChild("red").visible
                    = container.m_cultureBtn.GetChild("red").visible = container.m_breakthroughBtn.GetChild("red").visible = false;
                container.m_breakthroughBtn.title = container.m_cultureAllBtn.title = container.m_cultureBtn.title = "已满级";
                SetBtnGray(container.m_breakthroughBtn);
            }
        }
        /// <summary>
        /// 右侧属性刷新
        /// </summary>
        private void RefreshWingInfo()
        {
            isMax = wingData.isTalentMax();
            container.m_quality.text = wingData.wingConfig.quality_0 == 0 ? ColorQualityUtils.GetEquipQualityNameByQuality(wingData.GetQuality()) :
                string.Format("[color={0}]{1}+{2}", ColorQualityUtils.GetColorByQuality(wingData.GetQuality()),
                ColorQualityUtils.GetQualityNameByQuality(wingData.GetQuality()), wingData.wingConfig.quality_0);
            SetBreakthrough();
            SetAttr();
            SetText();
            SetDataAndBtn(-1);
        }

        //----------右侧的属性----------------------
        private void SetAttr()
        {

            if (canBreakthrough)
            {
                SetNestBaseAttr();
            }
            SetBaseAttr();
            SetAddAttr();
        }

        /// <summary>
        /// Writes one line per fixed attribute into baseAttributeTxt0, baseAttributeTxt1 and so on.
        /// A matching child must exist for each index.
        /// </summary>
        private void SetBaseAttr()
        {

            List<EquipAttributeStruct> baseStructs = wingData.GetTotalWingFixedAttrs();
            for (int i = 0; i < baseStructs.Count; i++)
            {
                EquipAttributeStruct attr = baseStructs[i];
                GTextField att = container.GetChild("baseAttributeTxt" + i).asTextField;
                AttrBean data = TableManager.GetAttrData(attr.attributeId);
                GameLog.DalrovioDebug("属性值：" + attr.attributeValue);
                att.text = data.name + "：" + ColorQualityUtils.GetStrByAttrNum(attr.attributeId, attr.attributeValue);

            }
        }
        /// <summary>
        /// Writes only the formatted value of each talent attribute into breakthroughValueTxtN. A
        /// null from the formatter becomes an empty string.
        /// </summary>
        public void SetNestBaseAttr()
        {
            List<EquipAttributeStruct> baseStructs = wingData.GetTalentAttrs();
            for (int i = 0; i < baseStructs.Count; i++)
            {
                EquipAttributeStruct attr = baseStructs[i];
                GTextField att = container.GetChild("breakthroughValueTxt" + i).asTextField;
                AttrBean data = TableManager.GetAttrData(attr.attributeId);
                att.text =
                    ColorQualityUtils.GetStrByAttrNum(attr.attributeId, attr.attributeValue) ?? "";

            }
        }

        /// <summary>
        /// Fills four talent slots, numbered from 1 in the text. Slots with an entry in addList
        /// show the talent skill's attribute name and value in that skill level's color. The
        /// remaining slots show the inactive label. Example: two entries fill slots 1 and 2, and
        /// slots 3 and 4 read inactive.
        /// </summary>
        private void SetAddAttr()
        {
            for (int i = 0; i < wingData.severData.addList.Count; i++)
            {
                EquipAttributeStruct attr = wingData.severData.addList[i];
                WingsSkillBean data = TableManager.GetWingsSkillData(attr.attributeId);
                AttrBean erty = TableManager.GetAttrData(data.attr_id);
                string color = TableManager.GetEquipQualityTinctData(data.level).color_value;
                container.GetChild("additionAttributeTxt" + i).asTextField.text = string.Format("天赋{0}：[color={1}]{2}+{3}",
                    i + 1, color, erty.name, ColorQualityUtils.GetStrByAttrNum2(attr.attributeId, attr.attributeValue));
            }
            for (int i = wingData.severData.addList.Count; i < 4; i++)
            {
                container.GetChild("additionAttributeTxt" + i).asTextField.text = string.Format("天赋{0}：[color=#846B5F]未激活", i + 1);
            }
        }

        #endregion


        #region 进度条
        /// <summary>
        /// 初始化进度条
        /// </summary>
        public void InitProgress()
        {
            int cur = wingData.severData.progress;
            int max = wingData.wingConfig.cultivate_ceiling;

            if (isMax)
            {
                container.m_cultureDescText.visible = container.m_scheduleBar.visible = false;
                return;
            }

            if (canBreakthrough)
            {
                container.m_currentCultureText.SetVar("currenValue", max.ToString())
                    .SetVar("maxValue", max.ToString())
                    .FlushVars();
            }
            else
            {
                container.m_currentCultureText.SetVar("currenValue", cur.ToString())
                    .SetVar("maxValue", max.ToString())
                    .FlushVars();
            }

            container.m_scheduleBar.max = max;
            container.m_scheduleBar.value = cur;
        }


        /// <summary>
        /// 刷新进度条
        /// </summary>
        public void RefreshProgress()
        {
            int cur = wingData.severData.progress;
            int max = wingData.wingConfig.cultivate_ceiling;

            if (canBreakthrough)
            {
                container.m_scheduleBar.max = max;
                container.m_scheduleBar.value = cur;
                container.m_currentCultureText.SetVar("currenValue", max.ToString())
                    .SetVar("maxValue", max.ToString())
                    .FlushVars();

            }
            else
            {
                container.m_currentCultureText.SetVar("currenValue", cur.ToString())
                    .SetVar("maxValue", max.ToString())
                    .FlushVars();

                container.m_scheduleBar.max = max;
                container.m_scheduleBar.value = cur >= tempProgress ? tempProgress : cur;
                container.m_scheduleBar.TweenValue(cur, .1f);
            }
            tempProgress = cur;
        }
        #endregion

        #region 左边五个按钮

        /// <summary>
        /// 设置突破状态,根据进度条是否满级决定
        /// </summary>
        public void SetBreakthrough()
        {
            if (!isMax)
            {
                int current = wingData.severData.progress;
                int max = wingData.wingConfig.cultivate_ceiling;

                container.m_isBreakthrough.selectedIndex = (current - max) < 0 ? 0 : 1;
                canBreakthrough = (current - max) >= 0;
            }
        }



        /// <summary>
        /// Chooses m_textType and the variables of the shared hint text for the current tab.
        /// Breakthrough uses state 1, showing the material item's name and chosen/needed counts.
        /// Cultivation uses state 3 when nothing is chosen and state 0 with the added points
        /// otherwise. On the talent tab, state 2 covers max, and a chosen item in the breakthrough
        /// state.
        /// </summary>
        public void SetText()
        {
            int selectindex = container.m_type.selectedIndex;
            GTextField text = container.m_addCultureText;
            if (selectindex == 0)
            {
                if (canBreakthrough)
                {
                    container.m_textType.selectedIndex = 1;
                    text.SetVar("name", TableManager.GetItemData(wingData.wingConfig.consumption[0].id).name)
                        .SetVar("value", selectBreakthroughDataDic.Count.ToString())
                        .SetVar("needValue", wingData.wingConfig.consumption[0].num.ToString())
                        .FlushVars();

                    text.visible = true;
                    return;
                }
                else
                {
                    if (isMax)
                    {
                        text.visible = false;
                        return;
                    }
                    //如果一个都没选，显示请选……
                    container.m_textType.selectedIndex = selectCultivateDic.Count == 0 ? 3 : 0;
                    if (selectCultivateDic.Count >= 0)
                    {
                        // The projected total minus current progress is just the chosen points.
                        // Example: A×3 at 10 per unit shows 30.
                        container.m_addCultureText.SetVar("value", (GetAllCulture() - wingData.severData.progress).ToString())
                            .FlushVars();
                    }
                    text.visible = selectCultivateDic.Count > 0;
                }
            }
            else
            {
                if (isMax)
                {
                    container.m_textType.selectedIndex = 2;
                    text.visible = true;
                    return;
                }
                if (canBreakthrough)
                {
                    container.m_textType.selectedIndex = selectTalentData == null ? 3 : 2;
                    text.visible = selectTalentData != null;
                }
                else
                {
                    container.m_textType.selectedIndex = selectTalentData == null ? 3 : 0;
                    if (selectTalentData != null)
                    {
                        // Outside the breakthrough state, the talent tab shows the chosen item's
                        // effect_param1 as the value.
                        container.m_addCultureText.SetVar("value", selectTalentData.ItemConfig.effect_param1.ToString()).FlushVars();
                    }
                }


                text.visible = selectTalentData != null;
            }
        }
        #endregion
        /// <summary>
        /// 刷新左下角技能和和界面按钮
        /// </summary>
        private void RefreshBtnAndText()
        {
            SetText();
            SetDataAndBtn(-1);
        }
        /// <summary>
        /// 刷新列表
        /// </summary>
        /// <param name="type"></param>
        private void RefreshList(int type)
        {
            if (type == 0)
            {
                container.m_cultivateList.numItems = cultivateDataList.Count;
            }
            else if (type == 1)
            {
                container.m_breakthroughList.numItems = breakthroughDataList.Count;
            }
            else if (type == 2)
            {
                container.m_talentList.numItems = talentDataList.Count;
            }
            else if (type == -1)
            {
                container.m_cultivateList.numItems = cultivateDataList.Count;
                container.m_breakthroughList.numItems = breakthroughDataList.Count;
                container.m_talentList.numItems = talentDataList.Count;
            }
        }
        #endregion

        #region 羽翼突破
        /// <summary>
        /// Virtual list rows are reused, so the selected state is re-derived from the dictionary on
        /// every render. The row's data holds the wing model for the click handler.
        /// </summary>
        private void BreakThroughRender(int index, GObject item)
        {
            UI_BreakthroughBtn model = FairyILRObject.Cast<UI_BreakthroughBtn>(item);

            EquipModel data = breakthroughDataList[index];
            ItemBean itemData = data.itemConfig;
            EquipBean equip = data.equipConfig;
            WingsBean wings = data.wingConfig;

            UICommonUtils.SetWingItemBtn(model.m_wingItem, data);

            model.selected = selectBreakthroughDataDic.ContainsKey(data.severData.id);

            model.m_name.text = ColorQualityUtils.GetEquipNameByQuality(wings.quality, itemData.name);

            model.m_decText.SetVar("type", data.posName)
                .SetVar("lv", equip.equip_level.ToString())
                .FlushVars();

            model.m_fightNumText.visible = false;

            model.data = data;
            OnClick(model.onClick, SelectBreakThroughData);
        }

        /// <summary>
        /// 选择突破使用
        /// </summary>
        /// <param name="context"></param>
        private void SelectBreakThroughData(EventContext context)
        {
            EquipModel data = (EquipModel)context.sender.data;

            int need = wingData.wingConfig.consumption[0].num;
            string uid = data.severData.id;
            if (selectBreakthroughDataDic.ContainsKey(uid))
            {
                selectBreakthroughDataDic.Remove(uid);
            }
            else
            {
                if (selectBreakthroughDataDic.Count >= need)
                {
                    context.sender.asButton.selected = false;
                    Mvc.Open(MessagePopupView.Name, "选择超出。");
                    return;
                }
                selectBreakthroughDataDic.Add(uid, data);
            }
            container.m_selectAll.selected = selectBreakthroughDataDic.Count == wingData.wingConfig.consumption[0].num;

            RefreshBtnAndText();
        }
        #endregion

        #region 羽翼天赋技能
        /// <summary>
        /// Highlights a row only when its uid matches the single chosen talent item.
        /// </summary>
        private void TalentRender(int index, GObject item)
        {
            UI_TalentBtn model = FairyILRObject.Cast<UI_TalentBtn>(item);

            ItemModel data = talentDataList[index];
            ItemBean itemData = data.ItemConfig;
            int quality = itemData.quality;

            UICommonUtils.SetPropsIcon(model.m_itemBtn, data);

            model.m_name.SetVar("color", ColorQualityUtils.GetColorByQuality(quality))
                .SetVar("name", itemData.name)
                .FlushVars();

            model.m_decText.SetVar("dec", itemData.desc).FlushVars();

            if (selectTalentData == null)
            {
                model.selected = false;
            }
            else
            {
                model.selected = data.serverData.id == selectTalentData.serverData.id;
            }


            model.data = data;

            OnClick(model.onClick, SelectTalentData);
        }

        /// <summary>
        /// 选择天赋按钮
        /// </summary>
        /// <param name="context"></param>
        private void SelectTalentData(EventContext context)
        {
            ItemModel data = (ItemModel)context.sender.data;

            selectTalentData = data;

            RefreshBtnAndText();
        }
        #endregion

        #region 羽翼培养
        /// <summary>
        /// 羽翼培养的ListItem渲染
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void CultivateRender(int index, GObject item)
        {
            UI_CultureBtn model = FairyILRObject.Cast<UI_CultureBtn>(item);

            ItemModel itemModel = cultivateDataList[index];
            ItemBean data = itemModel.ItemConfig;


            if (selectCultivateDic.Count > 0)
            {
                model.m_click.visible = model.m_sub.visible = selectCultivateDic.ContainsKey(itemModel.serverData.id);
            }
            else
            {
                model.m_click.visible = model.m_sub.visible = false;
            }

            model.m_name.text = ColorQualityUtils.GetStrByQuality(data.quality, data.name);
            model.m_decText.SetVar("dec", data.desc);

            UICommonUtils.SetPropsIcon(model.m_itemBtn, itemModel);
            model.m_itemBtn.GetChild("itemNum").visible = false;

            model.m_num.text = selectCultivateDic.ContainsKey(itemModel.serverData.id) ? string.Format("{0}/{1}",
                 selectCultivateDic[itemModel.serverData.id], itemModel.serverData.itemAmount) : string.Format("{0}", itemModel.serverData.itemAmount);

            model.m_addClick.onClick.Set(AddSlecetCutivateNum);
            model.m_subClick.onClick.Set(SubSlecetCutivateNum);
            model.m_subClick.data = model.m_addClick.data = itemModel;
        }

        /// <summary>
        /// Decrements the chosen count. At 1 the entry is removed instead, so this path never
        /// leaves a zero count. A uid that is not chosen changes nothing, but the view still
        /// refreshes.
        /// </summary>
        private void SubSlecetCutivateNum(EventContext context)
        {
            string uid = ((ItemModel)context.sender.data).serverData.id;
            if (selectCultivateDic.ContainsKey(uid))
            {
                if (selectCultivateDic[uid] - 1 > 0)
                {
                    selectCultivateDic[uid] -= 1;
                }
                else
                {
                    selectCultivateDic.Remove(uid);
                }
            }

            RefreshBtnAndText();
            RefreshList(0);
        }

        /// <summary>
        /// 选择用于羽翼培养的道具
        /// </summary>
        /// <param name="context"></param>
        private void AddSlecetCutivateNum(EventContext context)
        {
            ItemModel data = (ItemModel)context.sender.data;

            string uid = data.serverData.id;
            if (selectCultivateDic.ContainsKey(uid))
            {
                if (selectCultivateDic[uid] + 1 <= data.serverData.itemAmount)
                {
                    selectCultivateDic[uid] += 1;
                }
                else
                {
                    Mvc.Open(MessagePopupView.Name, "选择已到达最大值。");
                    return;
                }
            }
            else
            {
                selectCultivateDic.Add(uid, 1);
            }


            RefreshBtnAndText();

            RefreshList(0);
        }


        /// <summary>
        /// 选择卡牌按钮
        /// </summary>
        /// <param name="context"></param>
        private void SelectCultivateData(EventContext context)
        {
        }
        #endregion


        #region 服务器数据
        /// <summary>
        /// Advance response. The payload is not read, and the state is taken from wingData.
        /// canBreakthrough is recomputed first so that the text, attributes, selection reset and
        /// progress bar branch on the new state. The feather list is reloaded because counts were
        /// spent.
        /// </summary>
        void WingCultivate(System.Object data)
        {
            SetBreakthrough();
            cultivateDataList = DB.BagDB.GetAllFeatherList(SortConst.ItemModelSort2);
            selectCultivateDic.Clear();


            SetText();
            SetAttr();
            RefreshList(0);
            ReSetDataAndBtn(0);
            RefreshProgress();


            SetBtnRed();
        }

        /// <summary>
        /// Breakthrough response. The DB is updated before InitData reloads the lists, so consumed
        /// wings drop out of the breakthrough list. The steps are: swap in the new wing model,
        /// remove the old entry, add the new one and delete every consumed uid. Selection and tab
        /// are then reset, InitWingInfo recomputes isMax and canBreakthrough, and the lists are
        /// reloaded.
        /// </summary>
        void WingBreakthrough(System.Object data)
        {
            WingBreakThroughResponse response = (WingBreakThroughResponse)data;

            wingData = new EquipModel(response.info);
            DB.EquipDB.DelEquipOrWing(response.equipBagId);
            DB.EquipDB.AddWing(wingData);//羽翼突破了

            for (int i = 0; i < response.ids.Length; i++)
            {
                string uid = response.ids[i];
                DB.EquipDB.DelEquipOrWing(uid);
            }
            container.m_selectAll.selected = false;
            container.m_type.selectedIndex = 0;
            selectBreakthroughDataDic.Clear();
            InitWingInfo();
            InitData();
            RefreshView(null);
            RefreshList(0);
            RefreshList(1);
            // Hero battle attributes are updated from the fight data in the response.
            DB.HeroDB.SetUpHeroBattleAttr(response.fightStrcut);

            container.m_replaceBtn.GetChild("redPoint").visible = DB.EquipDB.IsHaveBetterWing(arg.heroUpModel, wingData.severData.id);

            SetBtnRed();
        }

        /// <summary>
        /// Talent response. The wing is re-read from the DB by the returned id, and the used talent
        /// item is removed from the bag before InitData reloads the lists. The selection is then
        /// cleared and the panel, list and progress are redrawn.
        /// </summary>
        void WingTalent(System.Object data)
        {
            GameLog.DalrovioDebug("天赋返回");
            WingTalentResponse response = (WingTalentResponse)data;

            wingData = DB.EquipDB.GetEquipModelByUid(response.equipBagId);

            DB.BagDB.RemoveProperty(response.itemBagId);



            selectTalentData = null;
            RefreshWingInfo();
            InitData();

            RefreshList(2);
            DB.HeroDB.SetUpHeroBattleAttr(response.fightStrcut);

            RefreshProgress();

            SetBtnRed();
        }

        /// <summary>
        /// A hero equip replacement elsewhere makes this wing's view stale, so the view closes.
        /// </summary>
        void CloseWingView(System.Object data)
        {
            Close();
        }


        public override void OnClose()
        {
            base.OnClose();
        }
        #endregion

    }
}
