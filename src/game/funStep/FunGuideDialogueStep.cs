/*
 * Runs one dialogue step of a function guide and types its text into the guide view. OnStart first
 * closes two views and opens the view configured for this story id. It then lays out the mask,
 * hand, click effect, buttons and portrait from guideStoryCfg, and starts a looping timer whose id
 * is kept in tick. SetDialogueText splits saytxt into pieces, and TextChange appends one piece per
 * timer tick. The continue button first completes the text and then clears it, while the skip
 * button clears it and stops typing. guideStoryCfg and guideOpenConfigBean must be set before
 * Start, since OnStart reads both.
 */
namespace game.funStep {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using FairyGUI;
    using Script.core.u3d.tick;


    using com.fentavan.mvc;
    

    public class FunGuideDialogueStep :BaseFunGuideStep {
        /// <summary>
        /// Set by the constructor and only written to the log.
        /// </summary>
        int currentStep;
        /// <summary>
        /// Id of the typing timer, -1 until OnStart starts one; ClearTimer uses it to stop typing.
        /// </summary>
        int tick;
        /// <summary>
        /// Index of the next piece to append; it equals the piece count once the whole text is
        /// shown.
        /// </summary>
        int textCount;
        List<char> tipsContextList;
        /// <summary>
        /// Pieces to type, one per tick: a single character, or a whole bracketed span kept
        /// together.
        /// </summary>
        List<string> tipsContextStrList;
        [XLua.Hotfix]
        public FunGuideDialogueStep(int step):base() {
            this.tick = -1;
            this.tipsContextList = new List<char>();
            this.tipsContextStrList = new List<string>();
            this.currentStep = step;
        }

        /// <summary>
        /// Stores the views as the base does, then runs OnStart, which reads both views, so they
        /// must be assigned first.
        /// </summary>
        [XLua.Hotfix]
        public override void Start(int step, GuideView guideView, GuideMaskView guideMaskView) {
            this.guideView = guideView;
            this.guideMaskView = guideMaskView;
            OnStart(guideView, guideMaskView);
        }

        [XLua.Hotfix]
        protected override void OnStart(GuideView guideView,GuideMaskView guideMaskView) {
            GameLog.WenDebug("对白小操作："+ currentStep);
            GameLog.WenDebug("对白触发表："+ guideOpenConfigBean.id);
            Mvc.Close(GMMenuView.Name, false);
            Mvc.Close(CheckpointListPopupView.Name, false);
            // The view to open is found at the same position in openView as this story id has in
            // step. A missing id gives -1 and is caught by this check.
            int index = guideOpenConfigBean.step.IndexOf(guideStoryCfg.id);
            if(guideOpenConfigBean.openView == null || index < 0 || index >= guideOpenConfigBean.openView.Count) {
                Mvc.Open(MessagePopupView.Name, "策划配置界面ID错误，检查错误ID");
                return;
            }
            // An entry of -1 means no view is opened for this story.
            int openViewId = guideOpenConfigBean.openView[index];
            if (openViewId != -1) {
                ViewControlUtils.OpenViewById(openViewId);
            }
            // The pieces must be built before the timer starts, and textCount is reset so typing
            // begins at the first piece.
            SetDialogueText();
            textCount = 0;
            GameLog.WenDebug("textCount:"+ textCount);
            int mask_opacity = (int)guideStoryCfg.mask_opacity;
            guideView.container.m_isMovie.selectedIndex = 0; 

            GLoader maskBg = guideMaskView.container.m_bg;
            GGraph window = guideMaskView.container.m_window;
            var guideViewContainer = guideView.container.m_guideDialogeItem;
            GTextField content = guideViewContainer.m_content;
            GGroup contextGroup = guideViewContainer.m_contextGroup;
            GMovieClip hand = guideView.container.m_hand;
            GButton btn_skip = guideView.container.m_continueBtn;
            GButton btn_pass = guideView.container.m_skipBtn;
            GMovieClip clickClip = guideView.container.m_clickClip;
            GLoader humanIcon = guideViewContainer.m_humanIcon;
            GLoader compare1left = guideView.container.m_compare1;
            GLoader compare1right = guideView.container.m_compare2;
            // Both compare loaders are hidden for dialogue steps.
            compare1right.visible = compare1left.visible = false;

            hand.visible = false;
            content.text = "";
            //1，设置按钮监听
            btn_skip.onClick.Set(NextStep);//点击继续
            btn_pass.onClick.Set(Skip);//点击跳过
            //3、设置提示栏可视
            guideViewContainer.visible = true;
            //4、设置按钮是否可见
            btn_skip.visible = guideStoryCfg.btn_skip_show == 1;
            btn_pass.visible = guideStoryCfg.btn_pass_show == 1;
            clickClip.visible = guideStoryCfg.click_effect == 1;
            hand.visible = guideStoryCfg.finger == 1;

            contextGroup.SetXY(guideStoryCfg.dialog_textx, guideStoryCfg.dialog_texty);
            humanIcon.SetXY(guideStoryCfg.icon_areax, guideStoryCfg.icon_areay);
            if(!string.IsNullOrEmpty(guideStoryCfg.dialog_icon)) {
                humanIcon.url = guideStoryCfg.dialog_icon;
            }

            btn_skip.SetXY(guideStoryCfg.btn_skip_offsetx, guideStoryCfg.btn_skip_offsety);
            btn_pass.SetXY(guideStoryCfg.pass_areax, guideStoryCfg.pass_areay);
            hand.SetXY(guideStoryCfg.finger_offsetx, guideStoryCfg.finger_offsety);
            hand.rotation = guideStoryCfg.finger_angle * 1.0f;
            clickClip.SetXY(guideStoryCfg.click_effectx,guideStoryCfg.click_effecty);
            // mask_opacity is a percentage: 60 gives an alpha of 0.6, and the int cast above drops
            // any fraction first.
            maskBg.alpha = mask_opacity*1.0f/100f;
            // Only the first entry of mask and boot_area is used, so each must have at least one
            // entry.
            maskBg.SetSize(guideStoryCfg.mask[0].width, guideStoryCfg.mask[0].height);
            //透明框
            window.SetSize(guideStoryCfg.boot_area[0].width, guideStoryCfg.boot_area[0].height);
            window.SetXY(guideStoryCfg.boot_areax, guideStoryCfg.boot_areay);

            // Calls TextChange every 50 timer units, and the returned id is stored so the handlers
            // can stop it.
            tick = UnityTick.timer.DoLoop(50, TextChange, tick);

        }

        /// <summary>
        /// 解析对白文本
        /// </summary>
        public void SetDialogueText() {
            // tipsContextList is replaced with the characters of saytxt just below.
            this.tipsContextStrList.Clear();
            this.tipsContextList.Clear();
            tipsContextList = guideStoryCfg.saytxt.ToList();
            // Positions of every ']' in ascending order, so the first one past a '[' is its
            // nearest closing bracket.
            List<int> rightBracketsIndex = new List<int>();
            for(int i = 0; i < tipsContextList.Count; i++) {
                if(tipsContextList[i] == ']') {
                    rightBracketsIndex.Add(i);
                }
            }
            for(int i = 0; i < tipsContextList.Count; i++) {
                char letter = tipsContextList[i];
                // A '[' takes everything up to the next ']' as one piece, and i jumps to that ']'
                // so the loop resumes after it. For example, "a[b]c" gives "a", "[b]", "c", and
                // "[a[b]]" gives "[a[b]" then "]".
                if(letter == '[') {
                    //寻找对应的闭合括号
                    int index = -1;
                    for(int j = 0; j < rightBracketsIndex.Count; j++) {
                        int element = rightBracketsIndex[j];
                        if(element > i) {
                            index = element;
                            break;
                        }
                    }
                    // A '[' with no later ']' is kept as an ordinary one-character piece.
                    if(index < 0) {
                        this.tipsContextStrList.Add(letter.ToString());
                        continue;
                    }
                    string str = "";
                    for(int k = i; k <= index; k++) {
                        str += tipsContextList[k];
                    }
                    this.tipsContextStrList.Add(str);
                    i = index;
                }
                else {
                    this.tipsContextStrList.Add(letter.ToString());
                }

            }
        }

        /// <summary>
        /// 文本变换
        /// </summary>
        private void TextChange() {
            // Empty saytxt leaves the list empty, so typing finishes at once.
            if (this.tipsContextStrList.Count == 0) {
                UnityTick.timer.ClearTimer(tick);
                return;
            }
            // Appends the current piece. With 3 pieces, ticks append pieces 0, 1 and 2, and
            // textCount then ends at 3 with the timer cleared.
            this.guideView.container.m_guideDialogeItem.m_content.text += this.tipsContextStrList[this.textCount];
            if (textCount + 1 < this.tipsContextStrList.Count) {
                textCount++;
            }
            else {
                textCount = this.tipsContextStrList.Count;
                UnityTick.timer.ClearTimer(tick);
            }
        }

        /// <summary>
        /// 点击新手引导继续按钮
        /// </summary>
        private void NextStep(EventContext context) {
            GameLog.WenDebug("下一步对白");
            GameLog.WenDebug("textCount:" + textCount);
            GameLog.WenDebug("tipsContextStrList.Count:" + tipsContextStrList.Count);
            // First click while typing: stop the timer and show all of saytxt, which equals the
            // pieces joined because every character lands in some piece.
            if (textCount < this.tipsContextStrList.Count) {
                this.textCount = this.tipsContextStrList.Count;
                UnityTick.timer.ClearTimer(tick);
                guideView.container.m_guideDialogeItem.m_content.text = this.guideStoryCfg.saytxt;
            }
            else {
                // Click after the text is complete: clear it and reset textCount to 0 without
                // restarting the timer.
                guideView.container.m_guideDialogeItem.m_content.text = "";
                textCount = 0;
            }
        }
        /// <summary>
        /// 点击跳过新手引导按钮
        /// </summary>
        private void Skip(EventContext context) {
            guideView.container.m_guideDialogeItem.m_content.text = "";
            // Marking typing as finished makes a later continue click take the clearing branch.
            textCount = this.tipsContextStrList.Count;
            UnityTick.timer.ClearTimer(tick);
        }
    }
}
