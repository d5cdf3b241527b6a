/*
 * Shows a battle win popup from an Arg that holds a reward list and an optional battle details
 * callback. OnOpen splits the rewards into two FairyGUI lists by item id and sets their counts, so
 * the renderers from Init draw them. It fills a tip list when the rewards contain id 9, and it
 * schedules a sound 600 ms later. Each renderer reads the field matching its list by index, so
 * those fields must be filled before numItems is set. The battle details button only forwards to
 * the caller's callback.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
using game.ui.WinPopup;
using FairyGUI;
using game.tab;
using Script.game.constant;
using System;
using System.Linq;
using LuaInterface;
using Script.core.u3d.tick;
using game.fairy;
using com.fentavan.mvc;
using com.fentavan.manager;

namespace game
{
    public class WinPopupView : FairyBaseView<UI_WinPopupView, System.Object, System.Object>
    {
        public static readonly string Name = typeof(WinPopupView).FullName;

        /// <summary>
        /// Player level read in InitTipsText and put into each tip's value variable by
        /// TextRenderer.
        /// </summary>
        int roleLv;
        List<FunctionopenBean> funCfgList = new List<FunctionopenBean>();

        List<ItemStruct> currentList = new List<ItemStruct>();
        List<ItemStruct> itemList = new List<ItemStruct>();

        public class Arg
        {
            public List<ItemStruct> rewardList;
            public Action battleDetailsCallback;
        }

        private Arg arg;

        public WinPopupView()
        {
            resPath = "ui/WinPopup";
            lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            WinPopupBinder.BindAll();
            InitContainer(UI_WinPopupView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            container.m_itemGetList.itemRenderer = ItemRenderer;
            container.m_textList.itemRenderer = TextRenderer;
            container.m_currencyList.itemRenderer = CurrencyRenderer;
        }

        void CurrencyRenderer(int index, GObject item)
        {
            ItemStruct info = currentList[index];
            UI_Item beanItem = FairyILRObject.Cast<UI_Item>(item);
            beanItem.m_icon.url = UICommonUtils.GetProperty32X32Url(info.itemId);
            beanItem.m_numText.text = info.itemAmount + "";
        }


        void TextRenderer(int index, GObject item)
        {
            FunctionopenBean cfg = funCfgList[index];
            game.ui.Common.UI_TextItem view = FairyILRObject.Cast<game.ui.Common.UI_TextItem>(item);
            // The tip template comes from guidecon; SetVar fills its value placeholder with
            // roleLv, and FlushVars applies it to the shown text.
            view.m_context.text = cfg.guidecon;
            view.m_context.SetVar("value", roleLv + "").FlushVars();
        }

        public override void OnOpen(System.Object param)
        {
            base.OnOpen(param);
            arg = (Arg)param;
            OnClick(container.m_battleDetailsBtn.onClick, OnClickBattleDetailsBtn);

            // With a null reward list nothing is rendered and no tips are built, but the sound and
            // the button handler still apply.
            if (arg.rewardList != null)
            {
                for (var i = 0; i < arg.rewardList.Count; i++)
                {
                    // Ids 4, 3 and 9 go to the list drawn by CurrencyRenderer, others to
                    // ItemRenderer. Example: rewards 9, 3 and 12 give currentList [9, 3] before
                    // sorting and itemList [12].
                    if (arg.rewardList[i].itemId == 4 || arg.rewardList[i].itemId == 3 || arg.rewardList[i].itemId == 9)
                    {
                        currentList.Add(arg.rewardList[i]);
                    }
                    else
                    {
                        itemList.Add(arg.rewardList[i]);
                    }
                }
                currentList.Sort(SortConst.CheckItemStruct);
                container.m_currencyList.numItems = currentList.Count;
                container.m_itemGetList.numItems = itemList.Count;
                InitTipsText();
            }

            // The sound plays once, 600 ms after opening, through the tick timer.
            UnityTick.timer.DoOnce(600, PlaySound, 0);
        }

        private void PlaySound()
        {
            XSoundManager.instance.effectPlayer.Play("audio/shengli.mp3");
        }

        private void InitTipsText()
        {
            // Tips are built only when some reward has id 9; the loop stops at the first match.
            bool hasSuipian = false;
            for (int i = 0; i < arg.rewardList.Count; i++)
            {
                if (arg.rewardList[i].itemId == 9)
                {
                    hasSuipian = true;
                    break;
                }
            }

            roleLv = DB.MainDB.playerInfoStruct.roleLv;
            if (hasSuipian)
            {
                var list = TableManager.GetTable<FunctionopenBean>("Functionopen").Values.ToList();

                for (int i = 0; i < list.Count; i++)
                {
                    var cfg = list[i];
                    // Keeps rows whose display level has been reached but whose lv has not, and
                    // both must be positive. Example: with roleLv 10, a row with display 8 and lv
                    // 15 is kept, but display 8 and lv 10 is dropped because 10 < 10 fails.
                    if (cfg.display > 0 && cfg.lv > 0 && roleLv >= cfg.display && roleLv < cfg.lv)
                    {
                        funCfgList.Add(cfg);
                    }
                }
                // With no matching rows, numItems is left unset here, so TextRenderer is not
                // triggered from this method.
                if (funCfgList.Count > 0)
                {
                    funCfgList.Sort(SortConst.CheckFunctionopenSort);
                    container.m_textList.numItems = funCfgList.Count;
                }
            }

        }

        //战报
        private void OnClickBattleDetailsBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.expedition_SkadaBtn);
            // The null-conditional call makes the button do nothing beyond the dot when no
            // callback was given.
            arg.battleDetailsCallback?.Invoke();
        }

        //道具
        void ItemRenderer(int index, GObject item)
        {
            ItemStruct itemStruct = itemList[index];
            XQItemBean xQItemBean = TableManager.GetXQItemData(itemStruct.itemId);
            game.ui.Common.UI_RewardItem view = FairyILRObject.Cast<game.ui.Common.UI_RewardItem>(item);
            NewItemModel model = new NewItemModel().SetItemLocalData(itemStruct.itemId, itemStruct.itemAmount);
            // This view passes false as the last flag, where EctypeWinPopupView passes true.
            UICommonUtils.SetRewardItem(view, model, false);
        }

        public override void OnClose()
        {
            base.OnClose();
        }
    }
}
