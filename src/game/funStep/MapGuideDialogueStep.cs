/*
 * Runs one dialogue step of a map guide: it lays out the guide overlay from guideStoryCfg, splits
 * saytxt into display pieces and types them into the dialogue box, one piece per tick of a looping
 * timer. The typing callback and both buttons share textCount, the piece list and the timer id in
 * tick. textCount equal to the piece count marks the text as fully shown. OnStart must build the
 * pieces and reset textCount before it starts the timer, because TextChange reads both on its
 * first tick.
 */
using com.fentavan.net;
using System;
using System.Collections.Generic;
using com.fentavan.utils;
using System.Net.Sockets;
using com.fentavan.mvc;
using FairyGUI;
using game.tab;
using PureMVC.Interfaces;
using System.Linq;
using Script.core.u3d.tick;
using Newtonsoft.Json;
using game.ui.Guide;

namespace game.funStep
{
    public class MapGuideDialogueStep : BaseMapGuideStep
    {
        private int currentStep;
        /// <summary>
        /// Timer id for the typing loop. It is -1 before any timer exists, and it is passed back
        /// into DoLoop and to ClearTimer.
        /// </summary>
        private int tick = -1;
        List<char> tipsContextList = new List<char>();
        /// <summary>
        /// Display pieces are single characters, except that a run from '[' to the next ']' is kept
        /// whole so it is appended in one tick.
        /// </summary>
        List<string> tipsContextStrList = new List<string>();
        /// <summary>
        /// Index of the next piece to append. It is set to the piece count once the text is
        /// complete, which is how NextStep tells typing from finished.
        /// </summary>
        int textCount;
        public MapGuideDialogueStep(int step)
        {
            currentStep = step;
        }
        /// <summary>
        /// Stores the views before OnStart lays them out; the step argument is not used here.
        /// </summary>
        public override void Start(int step, GuideView guideView, GuideMaskView guideMaskView)
        {
            this.guideView = guideView;
            this.guideMaskView = guideMaskView;
            OnStart(guideView, guideMaskView);
        }
        protected override void OnStart(GuideView guideView, GuideMaskView guideMaskView)
        {
            GameLog.DalrovioDebug("对白小操作：" + this.currentStep);
            GameLog.DalrovioDebug("对白触发表：" + guideOpenConfigBean.id);
            Mvc.Close(GMMenuView.Name, false);
            // Pieces are built before textCount is reset and the timer is started, because
            // TextChange indexes the list with textCount.
            SetDialogueText();
            textCount = 0;
            GameLog.DalrovioDebug("textCount:" + textCount);

            guideView.container.m_isMovie.selectedIndex = 0;
            GLoader mask = guideMaskView.container.m_bg;
            GGraph window = guideMaskView.container.m_window;
            UI_guideTipsItem tipsItem = guideView.container.m_guideDialogeItem;
            GTextField content = tipsItem.m_content;
            GGroup group = tipsItem.m_contextGroup;
            GMovieClip hand = guideView.container.m_hand;
            GButton continueBtn = guideView.container.m_continueBtn;
            GButton skipBtn = guideView.container.m_skipBtn;
            GMovieClip clickClip = guideView.container.m_clickClip;
            GLoader human = tipsItem.m_humanIcon;
            GLoader compare1 = guideView.container.m_compare1;
            GLoader compare2 = guideView.container.m_compare2;

            // The hand and comparison images start hidden; the hand is shown again below only if
            // the config asks for it.
            hand.visible = compare1.visible = compare2.visible = false;
            content.text = ("");

            // Set replaces any handler already on the button, so steps that reuse the same
            // GuideView do not stack callbacks.
            continueBtn.onClick.Set(NextStep);
            skipBtn.onClick.Set(Skip);
            tipsItem.visible = (true);
            // The continue button follows btn_skip_show and the skip button follows btn_pass_show;
            // each is shown only for the value 1.
            continueBtn.visible = (guideStoryCfg.btn_skip_show == 1);
            skipBtn.visible = (guideStoryCfg.btn_pass_show == 1);
            clickClip.visible = (guideStoryCfg.click_effect == 1);
            hand.visible = (guideStoryCfg.finger == 1);

            group.SetXY(guideStoryCfg.dialog_textx, guideStoryCfg.dialog_texty);
            human.SetXY(guideStoryCfg.icon_areax, guideStoryCfg.icon_areay);
            if (!string.IsNullOrEmpty(guideStoryCfg.dialog_icon))
            {
                human.url = (guideStoryCfg.dialog_icon);
            }
            continueBtn.SetXY(guideStoryCfg.btn_skip_offsetx, guideStoryCfg.btn_skip_offsety);
            skipBtn.SetXY(guideStoryCfg.pass_areax, guideStoryCfg.pass_areay);
            hand.SetXY(guideStoryCfg.finger_offsetx, guideStoryCfg.finger_offsety);
            hand.rotation = guideStoryCfg.finger_angle * 1f;
            clickClip.SetXY(guideStoryCfg.click_effectx, guideStoryCfg.click_effecty);
            // mask_opacity is a percentage, so 80 gives an alpha of 0.8.
            mask.alpha = guideStoryCfg.mask_opacity / 100f;
            // Only the first entry of mask and of boot_area sizes the mask and the highlight
            // window.
            mask.SetSize(guideStoryCfg.mask[0].width, guideStoryCfg.mask[0].height);
            window.SetSize(guideStoryCfg.boot_area[0].width, guideStoryCfg.boot_area[0].height);
            window.SetXY(guideStoryCfg.boot_areax, guideStoryCfg.boot_areay);
            // Starts the typing loop with interval 50 and keeps the returned id so that
            // TextChange, NextStep and Skip can stop it.
            tick = UnityTick.timer.DoLoop(50, TextChange, tick);
        }
        public void SetDialogueText()
        {
            tipsContextStrList.Clear();
            tipsContextList.Clear();
            tipsContextList = guideStoryCfg.saytxt.ToList();
            List<int> indexCountList = new List<int>();
            // Records every ']' position in ascending order so each '[' can find the first one
            // after it.
            for (int i = 0; i < tipsContextList.Count; i++)
            {
                if (tipsContextList[i] == ']')
                {
                    indexCountList.Add(i);
                }
            }
            // Example: "a[b]c" becomes the pieces "a", "[b]" and "c", so three ticks type it out.
            for (int j = 0; j < tipsContextList.Count; j++)
            {
                char txt = tipsContextList[j];
                if (txt == '[')
                {
                    int noCharCount = j;
                    for (int i = 0; i < indexCountList.Count; i++)
                    {
                        int index = indexCountList[i];
                        // Takes the first ']' after the '['. If there is none, noCharCount stays
                        // j, so the '[' is added as a single piece.
                        if (index > j)
                        {
                            noCharCount = index;
                            break;
                        }
                    }
                    string tmpStr = "";
                    for (int k = j; k <= noCharCount; k++)
                    {
                        tmpStr += tipsContextList[k];
                    }
                    tipsContextStrList.Add(tmpStr);
                    // Jumping to the ']' lets the loop's j++ resume just past the bracketed run.
                    j = noCharCount;
                }
                else
                {
                    tipsContextStrList.Add(txt.ToString());
                }
            }
        }
        private void TextChange()
        {
            // An empty saytxt leaves the piece list empty, so typing finishes at once.
            if (tipsContextStrList.Count == 0)
            {
                UnityTick.timer.ClearTimer(tick);
                return;
            }
            guideView.container.m_guideDialogeItem.m_content.text += tipsContextStrList[textCount];
            // Example with three pieces: the ticks append pieces 0, 1 and 2; on the third,
            // textCount becomes 3 and the timer stops.
            if (textCount + 1 < tipsContextStrList.Count)
            {
                textCount++;
            }
            else
            {
                textCount = tipsContextStrList.Count;
                UnityTick.timer.ClearTimer(tick);
            }
        }
        //下一步
        void NextStep(EventContext context)
        {
            GameLog.DalrovioDebug("下一步对白");
            GameLog.DalrovioDebug("textCount:" + textCount);
            GameLog.DalrovioDebug("tipsContextStrList.Count:" + tipsContextStrList.Count);
            // While typing is still running, the first click stops the timer and shows the whole
            // saytxt at once.
            if (textCount < tipsContextStrList.Count)
            {
                textCount = tipsContextStrList.Count;
                UnityTick.timer.ClearTimer(tick);
                guideView.container.m_guideDialogeItem.m_content.text = guideStoryCfg.saytxt;
            }
            else
            {
                // Once the text is complete, a click clears the box and resets textCount to 0.
                guideView.container.m_guideDialogeItem.m_content.text = "";
                textCount = 0;
            }
        }
        //跳过
        void Skip(EventContext context)
        {
            guideView.container.m_guideDialogeItem.m_content.text = "";
            // Marking the text as complete makes a later NextStep click take the clearing branch.
            textCount = tipsContextStrList.Count;
            UnityTick.timer.ClearTimer(tick);
        }
    }
}
