/*
 * Three table-driven guide steps that each take a step number, store the guide views in Start, and
 * then lay out the guide overlay in OnStart. FunGuideOperateStep and TalentOperateStep look up the
 * screen to open for their step in the trigger config. They then place the mask, highlight window,
 * finger, click effect, continue button and tip text from the step config bean. TalentDialogueStep
 * instead fills a dialogue box from the story config and types its text out on a repeating timer,
 * with continue and skip buttons cutting the typing short. Both talent steps open HeroView first
 * and replay the click of its selected hero head. Step 1023 of FunGuideOperateStep also fills a
 * function list from the FunctionGuid table and waits for a stage click after its movie.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan;
using com.fentavan.mvc;
using FairyGUI;
using game.model;
using game.tab;
using game.ui.Guide;
using game.ui.Hero;
using Script.core.u3d.tick;
using Script.game.constant;
using UnityEngine;

namespace game.funStep
{
    /// <summary>
    /// 功能引导
    /// </summary>
    public class FunGuideOperateStep : BaseFunGuideStep
    {
        /// <summary>
        /// Step number given to the constructor; Start ignores its own step argument, so this is
        /// what the logs and the step 1023 check use.
        /// </summary>
        private int currentStep;
        private GuideView guideView;
        private GuideMaskView guideMaskView;
        private List<FunctionGuidBean> funIdList;

        private int tick = -1;

        public FunGuideOperateStep(int step)
        {
            currentStep = step;
        }

        public override void Start(int step, GuideView guideView, GuideMaskView guideMaskView)
        {
            this.guideView = guideView;
            this.guideMaskView = guideMaskView;
            OnStart(guideView, guideMaskView);
        }

        protected override void OnStart(GuideView guideView, GuideMaskView guideMaskView)
        {

            /////////加载引导////////
            GameLog.WenDebug("当前小操作：" + currentStep);
            GameLog.WenDebug("当前触发表：" + guideOpenConfigBean.id);
            //先隐藏界面
            Mvc.Close(GMMenuView.Name, false);
            Mvc.Close(CheckpointListPopupView.Name, false);
            // IndexOf returns -1 when this step is absent from the trigger's step list.
            int openIndex = guideOpenConfigBean.step.IndexOf(guideConfigBean.id);
            // Each entry in step pairs with the entry at the same index in openView; a null list,
            // a missing step or an index past its end stops the step with a popup and leaves the
            // overlay as it was.
            if (guideOpenConfigBean.openView == null || openIndex < 0 || openIndex >= guideOpenConfigBean.openView.Count)
            {
                Mvc.Open(MessagePopupView.Name, "策划配置界面ID错误，检查错误ID");
                return;
            }
            else
            {
                var openViewId = guideOpenConfigBean.openView[openIndex];
                // An openView entry of -1 means no screen is opened, but the overlay is still laid
                // out below.
                if (openViewId != -1)
                {
                    //打开界面
                    ViewControlUtils.OpenViewById(openViewId, null);
                }
            }

            guideView.container.m_isMovie.selectedIndex = 0;

            GLoader m_bg = guideMaskView.container.m_bg;
            GGraph m_window = guideMaskView.container.m_window;

            var item = guideView.container.m_guideDialogeItem;
            var itemMesage = item.m_content;

            var itemHumanIcon = item.m_humanIcon;
            
            GGroup m_contextGroup = item.m_contextGroup;

            var m_hand = guideView.container.m_hand;
            var m_continueBtn = guideView.container.m_continueBtn;
            var m_skipBtn = guideView.container.m_skipBtn;
            var m_clickClip = guideView.container.m_clickClip;
            var m_tipsText = guideView.container.m_tipsText;
            var m_funList = guideView.container.m_funList;
            m_hand.visible = false;
            itemMesage.text = "";
            item.visible = false;
            // Each config flag shows its element only when it equals 1; any other value hides it.
            m_continueBtn.visible = (guideConfigBean.btn_skip_show == 1);
            m_skipBtn.visible = false;
            m_clickClip.visible = (guideConfigBean.click_effect == 1);
            m_hand.visible = (guideConfigBean.finger == 1);
            // mask_opacity is a percentage, e.g. 60 gives alpha 0.6; the float cast keeps the
            // division from truncating to 0.
            m_bg.alpha = (float)guideConfigBean.mask_opacity / 100f;

            // Only the first entry of mask and boot_area is read, so each list must hold at least
            // one entry or the index fails.
            m_bg.SetSize(guideConfigBean.mask[0].width, guideConfigBean.mask[0].height);
            m_window.SetSize(guideConfigBean.boot_area[0].width, guideConfigBean.boot_area[0].height);
            m_window.SetXY(guideConfigBean.boot_areax, guideConfigBean.boot_areay);
            m_continueBtn.SetXY(guideConfigBean.btn_skip_offsetx, guideConfigBean.btn_skip_offsety);
            m_hand.SetXY(guideConfigBean.finger_offsetx, guideConfigBean.finger_offsety);
            m_hand.rotation = guideConfigBean.finger_angle * 1f;
            m_clickClip.SetXY(guideConfigBean.click_effectx, guideConfigBean.click_effecty);

            // conpare_click 2 shows only compare1, 3 shows only compare2, and any other value
            // hides both.
            guideView.container.m_compare1.visible = (guideConfigBean.conpare_click == 2);
            guideView.container.m_compare2.visible = (guideConfigBean.conpare_click == 3);

            m_tipsText.visible = (guideConfigBean.tips_type == 1);
            m_tipsText.text = guideConfigBean.tips_context;
            m_tipsText.SetXY(guideConfigBean.tips_x, guideConfigBean.tips_y);
            // Only step 1023 shows the function list; the list must be filled before the movie
            // plays, because NextStep runs when the movie ends.
            if (currentStep == 1023)
            {
                m_funList.visible = true;
                SetListData();
                InitList();
                guideView.container.m_funListMovie.Play(NextStep);
            }
            else
                m_funList.visible = false;
        }

        /// <summary>
        /// Loads every FunctionGuid row into funIdList in the order the table's Values give them;
        /// InitList and the click handler both read this list.
        /// </summary>
        public void SetListData()
        {
            funIdList = new List<FunctionGuidBean>();
            funIdList = TableManager.GetTable<FunctionGuidBean>("FunctionGuid").Values.ToList();

            var ints = new List<int>();
            for (var i = 0; i < DB.MainDB.MainIconList.Count; i++) ints.Add(DB.MainDB.MainIconList[i].id);
        }

        /// <summary>
        /// Must run after SetListData, since setting numItems reads funIdList.Count and makes
        /// FairyGUI call FunRender once for each index.
        /// </summary>
        private void InitList()
        {
            var list = guideView.container.m_funList;
            list.itemRenderer = FunRender;
            list.numItems = funIdList.Count;
        }

        private void FunRender(int index, GObject item)
        {
            var funId = funIdList[index].id;
            GameLog.WenDebug("功能id:" + funId);
            var _item = FairyILRObject.Cast<UI_FunItem>(item);
            var funconfigBean = TableManager.GetFunctionGuidData(funId);
            _item.m_icon.url = "ui://Guide/"+ funId;
            _item.m_funName.text = funconfigBean.fuction;
            
            
        }

        /// <summary>
        /// Runs when the function list movie finishes: shows the tip text and routes the next stage
        /// click to ContinueNextSetp, with Set replacing any callbacks already on that event.
        /// </summary>
        private void NextStep()
        {
            guideView.container.m_tipsText.visible = true;
            Stage.inst.onClick.Set(ContinueNextSetp);
        }

        /// <summary>
        /// With a non-empty list, the first stage click hides the tip, sorts funIdList and detaches
        /// itself; with an empty list the handler stays attached and the tip stays shown.
        /// </summary>
        private void ContinueNextSetp(EventContext context)
        {
            if (funIdList.Count > 0)
            {
                guideView.container.m_tipsText.visible = false;
                funIdList.Sort(SortConst.CheckFunGuideSort1);
                Stage.inst.onClick.Remove(ContinueNextSetp);
            }
        }
    }

    public class TalentDialogueStep : BaseFunGuideStep
    {
        private int currentStep;

        private int tick = -1;

        private List<char> tipsContextList; //list混装储存文字和富文本
        /// <summary>
        /// Units to type, each either one character or a whole "[...]" run, so a rich text tag
        /// appears in one piece rather than letter by letter.
        /// </summary>
        private List<string> tipsContextStrList;
        /// <summary>
        /// Index of the next unit to append; it equals the unit count once typing is finished,
        /// which NextStep uses to tell the two button states apart.
        /// </summary>
        private int textCount;

        private HeroView heroview;
        private HeroUpModel heroUpModel;

        public TalentDialogueStep(int step)
        {
            tipsContextList = new List<char>();
            tipsContextStrList = new List<string>();
            currentStep = step;
        }

        /// <summary>
        /// HeroView is opened and fetched before OnStart, because OnStart reads its head items.
        /// </summary>
        public override void Start(int step, GuideView guideView, GuideMaskView guideMaskView)
        {
            this.guideView = guideView;
            this.guideMaskView = guideMaskView;

            ViewControlUtils.OpenView(HeroView.Name, null);

            heroview = ViewControlUtils.GetView<HeroView>(HeroView.Name);

            OnStart(guideView, guideMaskView);
        }

        protected override void OnStart(GuideView guideView, GuideMaskView guideMaskView)
        {
            GameLog.WenDebug("对白小操作：" + currentStep);
            GameLog.WenDebug("对白触发表：" + guideOpenConfigBean.id);
            //先隐藏界面
            Mvc.Close(GMMenuView.Name, false);
            // The units are built before textCount is reset and the timer starts, since TextChange
            // indexes into them.
            SetDialogueText();
            textCount = 0;
            GameLog.WenDebug("textCount:" + textCount);
            guideView.container.m_isMovie.selectedIndex = 0;

            GLoader m_bg = guideMaskView.container.m_bg;
            GGraph m_window = guideMaskView.container.m_window;

            var item = guideView.container.m_guideDialogeItem;
            var itemMesage = item.m_content;

            var itemHumanIcon = item.m_humanIcon;

            GGroup m_contextGroup = item.m_contextGroup;

            var m_hand = guideView.container.m_hand;
            var m_continueBtn = guideView.container.m_continueBtn;
            var m_skipBtn = guideView.container.m_skipBtn;
            var m_clickClip = guideView.container.m_clickClip;

            guideView.container.m_compare2.visible = false;
            guideView.container.m_compare1.visible = false;
            m_hand.visible = false;
            itemMesage.text = "";
            // Set replaces earlier handlers, so running the step again does not stack extra
            // callbacks.
            m_continueBtn.onClick.Set(NextStep);
            m_skipBtn.onClick.Set(Skip);

            item.visible = true;
            m_continueBtn.visible = (guideStoryCfg.btn_skip_show == 1);
            m_skipBtn.visible = (guideStoryCfg.btn_pass_show == 1);
            m_clickClip.visible = (guideStoryCfg.click_effect == 1);
            m_hand.visible = (guideStoryCfg.finger == 1);

            // Fires the click of the first selected hero head item and stops there, so at most one
            // handler runs.
            foreach (var item1 in heroview.container.m_container.GetChildren())
            {
                var _item = FairyILRObject.Cast<UI_HeroHeadItem>(item1);
                if (_item.selected)
                {
                    _item.onClick.Call();
                    break;
                }
            }
            
            m_contextGroup.SetXY(guideStoryCfg.dialog_textx, guideStoryCfg.dialog_texty);
            itemHumanIcon.SetXY(guideStoryCfg.icon_areax, guideStoryCfg.icon_areay);
            // An empty dialog_icon keeps whatever icon the item already shows.
            if (!string.IsNullOrEmpty(guideStoryCfg.dialog_icon)) itemHumanIcon.url = guideStoryCfg.dialog_icon;
            
            m_continueBtn.SetXY(guideStoryCfg.btn_skip_offsetx, guideStoryCfg.btn_skip_offsety);
            m_skipBtn.SetXY(guideStoryCfg.pass_areax, guideStoryCfg.pass_areay);
            m_hand.SetXY(guideStoryCfg.finger_offsetx, guideStoryCfg.finger_offsety);
            m_hand.rotation = guideStoryCfg.finger_angle * 1f;
            m_clickClip.SetXY(guideStoryCfg.click_effectx, guideStoryCfg.click_effecty);
           
            m_bg.alpha = guideStoryCfg.mask_opacity / 100f;
            m_bg.SetSize(guideStoryCfg.mask[0].width, guideStoryCfg.mask[0].height);
            m_window.SetSize(guideStoryCfg.boot_area[0].width, guideStoryCfg.boot_area[0].height);
            m_window.SetXY(guideStoryCfg.boot_areax, guideStoryCfg.boot_areay);
            // Starts the repeating TextChange call every 50 timer units and stores its id in tick,
            // which TextChange, NextStep and Skip clear.
            tick = UnityTick.timer.DoLoop(50, TextChange, tick);
        }

        /// <summary>
        /// Appends one unit per timer tick. For units ["H", "i"], the first tick appends "H" and
        /// sets textCount to 1. The second appends "i", sets textCount to 2 and stops the timer.
        /// </summary>
        private void TextChange()
        {
            // An empty saytxt leaves the unit list empty, so typing finishes at once.
            if (tipsContextStrList.Count == 0)
            {
                UnityTick.timer.ClearTimer(tick);
                return;
            }
            guideView.container.m_guideDialogeItem.m_content.text += tipsContextStrList[textCount];

            if (textCount + 1 < tipsContextStrList.Count)
                textCount++;
            else
            {
                textCount = tipsContextStrList.Count;
                UnityTick.timer.ClearTimer(tick);
            }
        }

        /// <summary>
        /// Splits saytxt into typing units. "a[b]c" records a closing bracket at 3 and gives "a",
        /// "[b]", "c". For "[a[b]c]", the first closing bracket after 0 is at 4, giving "[a[b]",
        /// then "c" and "]".
        /// </summary>
        public void SetDialogueText()
        {
            tipsContextStrList.Clear();
            tipsContextList.Clear();
            tipsContextList = guideStoryCfg.saytxt.ToList(); //list混装储存文字和富文本
            var endList = new List<int>();

            //计算“]”出现的次数及坐标
            for (var i = 0; i < tipsContextList.Count; i++)
            {
                if (tipsContextList[i] == ']')
                    endList.Add(i);
            }

            //将富文本和非富文本分开存储
            for (var i = 0; i < tipsContextList.Count; i++)
            {
                var j = tipsContextList[i];
                if (j == '[')
                {
                    var index = i;
                    for (var k = 0; k < endList.Count; k++)
                    {
                        var index1 = endList[k];
                        // With no later closing bracket, index stays at i, so the opening
                        // bracket becomes a unit of its own and scanning moves on.
                        if (index1 > i)
                        {
                            index = index1;
                            break;
                        }
                    }

                    var tipsListStr = "";
                    // Copies the inclusive range from the opening bracket to the chosen closing
                    // bracket.
                    for (var k = i; k <= index; k++)
                        tipsListStr += tipsContextList[k];
                    tipsContextStrList.Add(tipsListStr);
                    // Jumping to the closing bracket lets the loop's increment move past it, so
                    // its characters are not added again.
                    i = index;
                }
                else
                {
                    tipsContextStrList.Add(j.ToString());
                }
            }
        }

        /// <summary>
        /// The first press while typing stops the timer and shows the whole saytxt at once. A press
        /// after typing has finished clears the box and sets textCount back to 0.
        /// </summary>
        private void NextStep(EventContext context)
        {
            GameLog.WenDebug("下一步对白");
            GameLog.WenDebug("textCount:" + textCount);
            GameLog.WenDebug("tipsContextStrList.Count:" + tipsContextStrList.Count);
            if (textCount < tipsContextStrList.Count)
            {
                textCount = tipsContextStrList.Count;
                UnityTick.timer.ClearTimer(tick);
                guideView.container.m_guideDialogeItem.m_content.text = guideStoryCfg.saytxt;
            }
            else
            {
                guideView.container.m_guideDialogeItem.m_content.text = "";
                textCount = 0;
            }
        }

        /// <summary>
        /// Setting textCount to the unit count marks typing as finished, so the next continue press
        /// takes NextStep's clearing branch.
        /// </summary>
        private void Skip(EventContext context)
        {
            guideView.container.m_guideDialogeItem.m_content.text = "";
            textCount = tipsContextStrList.Count;
            UnityTick.timer.ClearTimer(tick);
        }
    }

    public class TalentOperateStep : BaseFunGuideStep
    {
        private int currentStep;
        private GuideView guideView;
        private GuideMaskView guideMaskView;
        private List<int> funIdList;

        private int tick = -1;
        private HeroView heroview;
        private HeroUpModel heroUpModel;

        /// <summary>
        /// Only stores the step; the views and HeroView are set in Start, which must run before
        /// OnStart.
        /// </summary>
        public TalentOperateStep(int step)
        {
            currentStep = step;
        }
        /// <summary>
        /// HeroView is opened and fetched first, because OnStart replays the click of its selected
        /// head item.
        /// </summary>
        public override void Start(int step, GuideView guideView, GuideMaskView guideMaskView)
        {
            this.guideView = guideView;
            this.guideMaskView = guideMaskView;

            ViewControlUtils.OpenView(HeroView.Name, null);

            heroview = ViewControlUtils.GetView<HeroView>(HeroView.Name);

            OnStart(guideView, guideMaskView);
        }
        protected override void OnStart(GuideView guideView, GuideMaskView guideMaskView)
        {

            /////////加载引导////////
            GameLog.WenDebug("当前小操作：" + currentStep);
            GameLog.WenDebug("当前触发表：" + guideOpenConfigBean.id);
            //先隐藏界面
            Mvc.Close(GMMenuView.Name, false);
            // Same step-to-screen lookup as FunGuideOperateStep: a missing step (-1), a null
            // openView or a short openView list ends the step with a popup.
            int openIndex = guideOpenConfigBean.step.IndexOf(guideConfigBean.id);
            if (guideOpenConfigBean.openView == null || openIndex < 0 || openIndex >= guideOpenConfigBean.openView.Count)
            {
                Mvc.Open(MessagePopupView.Name, "策划配置界面ID错误，检查错误ID");
                return;
            }
            else
            {
                var openViewId = guideOpenConfigBean.openView[openIndex];
                if (openViewId != -1)
                {
                    //打开界面
                    ViewControlUtils.OpenViewById(openViewId, null);
                }
            }


            // Runs after the configured screen is opened, and fires the click of the first
            // selected hero head item only.
            foreach (var item in heroview.container.m_container.GetChildren())
            {
                var _item = FairyILRObject.Cast<UI_HeroHeadItem>(item);
                if (_item.selected)
                {
                    _item.onClick.Call();
                    break;
                }
            }


            guideView.container.m_isMovie.selectedIndex = 0;

            GLoader m_bg = guideMaskView.container.m_bg;
            GGraph m_window = guideMaskView.container.m_window;

            var item1 = guideView.container.m_guideDialogeItem;
            var itemMesage = item1.m_content;

            var itemHumanIcon = item1.m_humanIcon;

            GGroup m_contextGroup = item1.m_contextGroup;

            var m_hand = guideView.container.m_hand;
            var m_continueBtn = guideView.container.m_continueBtn;
            var m_skipBtn = guideView.container.m_skipBtn;
            var m_clickClip = guideView.container.m_clickClip;
            var m_tipsText = guideView.container.m_tipsText;
            var m_funList = guideView.container.m_funList;
            m_hand.visible = false;
            itemMesage.text = "";
            item1.visible = false;
            // From here the layout matches FunGuideOperateStep: flags equal to 1 show elements,
            // mask_opacity is a percentage, and only the first mask and boot_area entries are
            // read.
            m_continueBtn.visible = (guideConfigBean.btn_skip_show == 1);
            m_skipBtn.visible = false;
            m_clickClip.visible = (guideConfigBean.click_effect == 1);
            m_hand.visible = (guideConfigBean.finger == 1);
            m_bg.alpha = (float)guideConfigBean.mask_opacity / 100f;

            m_bg.SetSize(guideConfigBean.mask[0].width, guideConfigBean.mask[0].height);
            m_window.SetSize(guideConfigBean.boot_area[0].width, guideConfigBean.boot_area[0].height);
            m_window.SetXY(guideConfigBean.boot_areax, guideConfigBean.boot_areay);
            m_continueBtn.SetXY(guideConfigBean.btn_skip_offsetx, guideConfigBean.btn_skip_offsety);
            m_hand.SetXY(guideConfigBean.finger_offsetx, guideConfigBean.finger_offsety);
            m_hand.rotation = guideConfigBean.finger_angle * 1f;
            m_clickClip.SetXY(guideConfigBean.click_effectx, guideConfigBean.click_effecty);

            guideView.container.m_compare1.visible = (guideConfigBean.conpare_click == 2);
            guideView.container.m_compare2.visible = (guideConfigBean.conpare_click == 3);

            m_tipsText.visible = (guideConfigBean.tips_type == 1);
            m_tipsText.text = guideConfigBean.tips_context;
            m_tipsText.SetXY(guideConfigBean.tips_x, guideConfigBean.tips_y);

            // Always hidden here, because this step has no function list branch.
            m_funList.visible = false;
        }
    }
}
