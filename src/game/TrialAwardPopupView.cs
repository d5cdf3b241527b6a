/*
 * Shows the details of one trial tower level in a popup. The caller's Arg picks normal or hard
 * mode and supplies that mode's config bean. Init wires the list renderers, button and touch-end
 * handlers, and loads the star-condition table once. Each OnOpen needs a non-null Arg, or the view
 * closes at once. UpdataView then sets the title, the mode and state controllers, the award list
 * (plus star conditions in hard mode) and the boss head built from the level's NPC army. A long
 * press on an item opens an item info popup after a short delay, and touch end cancels it.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using com.fentavan;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.tab;
using game.ui;
using game.ui.Common;
using game.ui.Common2;
using game.ui.TrialTower;
using ILRuntime.Runtime;
using LitJson;
using Script.core.u3d.tick;
using Script.game.constant;
using UnityEngine;
using game;
using LitJson;

namespace game
{
    public class TrialAwardPopupView : FairyBaseView<UI_TrialAwardPopupView, object, object>
    {
        /// <summary>
        /// Passed to OnOpen. simpleCfg is read only when mode is 0 and dareCfg otherwise, so only
        /// the matching bean has to be set.
        /// </summary>
        public class Arg
        {
            public int mode; // 模式,0普通,1困难
            public int state; //领取状态,0不可领取,1可领取,2已领取
            public Simple_abyssBean simpleCfg;
            public Dare_abyssBean dareCfg;
        }

        public static readonly string Name = typeof(TrialAwardPopupView).FullName;

        public TrialAwardPopupView()
        {
            resPath = "ui/TrialTower";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        /// <summary>
        /// Id of the pending long-press timer returned by DoOnce, so OnTouchEnd can clear it; -1
        /// until a press schedules one.
        /// </summary>
        private int onTouchTick = -1;
        /// <summary>
        /// Set true when a long press has opened the info popup, and reset by a delayed timer after
        /// touch end.
        /// </summary>
        private bool isOnTouch = false;

        private List<SimpleAwardBean> simpleList;
        private List<DareAwardBean> dareList;
        /// <summary>
        /// Keyed by star id and read by StarItemRenderer. It is loaded once in Init and reused on
        /// every open.
        /// </summary>
        private Dictionary<int, Star_conditionsBean> starDict;

        private Arg arg;

        public override void Init()
        {
            // Binding runs before CreateInstance so the package's components are created as their
            // generated classes, which the later Cast calls rely on.
            TrialTowerBinder.BindAll();

            InitContainer(UI_TrialAwardPopupView.CreateInstance());

            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);

            // The star renderer is fixed here, while the award list renderer is swapped per mode
            // in UpdataView.
            container.m_starList.itemRenderer = StarItemRenderer;

            container.m_fightBtn.onClick.Add(OnClickFightBtn);
            container.m_restartBtn.onClick.Add(OnClickRestartBtn);
            container.m_sweepBtn.onClick.Add(OnClickSweepBtn);

            container.onTouchEnd.Add(OnTouchEnd);

            starDict = TableManager.GetTable<Star_conditionsBean>("Star_conditions");
        }

        public override void OnOpen(object param)
        {
            // Without an Arg there is nothing to render, so the popup closes instead of opening
            // empty.
            if (param == null)
            {
                Close();
                return;
            }
            arg = (Arg)param;
            UpdataView();
        }

        public override void OnClose()
        {
            base.OnClose();
            MessageManager.RemoveListenFunc("MapAwardPopupViewCollect");
        }

        private void UpdataView(object data = null)
        {
            // The mode value is used directly as the controller page, 0 for normal and 1 for hard.
            container.m_c_type.selectedIndex = arg.mode;
            NpcArmyBean npcArmyBean;
            if (arg.mode == 0)
            {
                container.m_title.text = arg.simpleCfg.LevelName;
                npcArmyBean = TableManager.GetNpcArmyData(arg.simpleCfg.armyId);

                container.m_awardList.itemRenderer = SimpleAwardItemRenderer;
                // The count comes from the same firstAwards list that SimpleAwardItemRenderer
                // indexes, so every index is in range.
                container.m_awardList.numItems = arg.simpleCfg.firstAwards.Count;
            }
            else
            {
                container.m_title.text = arg.dareCfg.name;
                npcArmyBean = TableManager.GetNpcArmyData(arg.dareCfg.npc_army);

                container.m_awardList.itemRenderer = DareAwardItemRenderer;
                container.m_awardList.numItems = arg.dareCfg.award1.Count;
                // There is one star row per award1 entry, because StarItemRenderer looks up
                // award1[index].starid.
                container.m_starList.numItems = arg.dareCfg.award1.Count;
            }
            // The state is applied before the army null check, so the claim buttons update even
            // when no army data is found.
            container.m_c_state.selectedIndex = arg.state;

            // With no army entry, the boss head and fight value keep whatever the previous open
            // showed.
            if(npcArmyBean == null)
            {
                return;
            }

            // The loop keeps the last nonzero id. For teamArray [0, 12, 0, 7] heroCid ends as 7,
            // and if every slot is 0 it stays 0.
            int heroCid = 0;
            foreach (var tid in npcArmyBean.teamArray)
            {
                if (tid != 0)
                {
                    heroCid = tid;
                }
            }
            NewHeroModel heroModel = new NewHeroModel().SetHeroLocalData(heroCid, 0);
            var UI_HeroItem = container.m_bossHead.Cast<UI_HeroItem>();
            UI_HeroItem.m_heroName.text = heroModel.name;
            UI_HeroItem.m_icon.SetSprite("atlas_hero_fight_paint", heroModel.icon);
            UI_HeroItem.m_lv.text = npcArmyBean.monster_lv.ToString();
            UI_HeroItem.m_starList.visible = false;

            UI_HeroItem.m_jobIcon.url = UICommonUtils.GetNewJobIconUrl(heroModel.jobTid, heroModel.campTid);

            // A quality of 0 falls back to 3, so the frame sprite becomes "color3". Quality 5
            // gives "color5".
            heroModel.quality = heroModel.quality == 0 ? 3 : heroModel.quality;
            UI_HeroItem.m_frame.SetSprite("atlas_fight", "color" + heroModel.quality);

            // Fills the text field's "value" template variable with the army's fight value, and
            // FlushVars applies it.
            container.m_fightValue.asTextField.SetVar("value", npcArmyBean.fightValue.ToString()).FlushVars();
        }

        private void SimpleAwardItemRenderer(int index, GObject item)
        {
            var cfg = arg.simpleCfg.firstAwards[index];
            NewItemModel itemData = new NewItemModel().SetItemLocalData(cfg.id, cfg.count);
            UICommonUtils.SetRewardItem(item.asCom, itemData, true);
        }

        private void SweepAwardItemRenderer(int index, GObject item)
        {
            var cfg = arg.simpleCfg.sweepAwards[index];
            NewItemModel itemData = new NewItemModel().SetItemLocalData(cfg.id, cfg.count);
            UICommonUtils.SetRewardItem(item.asCom, itemData, true);
        }

        private void DareAwardItemRenderer(int index, GObject item)
        {
            var cfg = arg.dareCfg.award1[index];
            NewItemModel itemData = new NewItemModel().SetItemLocalData(cfg.itemid, cfg.itemnum);
            UICommonUtils.SetRewardItem(item.asCom, itemData, true);
        }

        private void StarItemRenderer(int index, GObject item)
        {
            var id = arg.dareCfg.award1[index].starid;
            // The Dictionary indexer throws KeyNotFoundException when a starid is missing from
            // Star_conditions.
            var cfg = starDict[id];
            item.Cast<UI_StarItem>().m_label.text = cfg.condition;
        }

        void OnTouchBeginItem(EventContext context)
        {
            // The touched object's data must hold a NewItemModel, or this cast throws.
            NewItemModel itemModel = (NewItemModel)((GObject)context.sender).data;
            GObject ui = (GObject)context.sender;

            // The id is stored so that a touch released before the delay elapses clears the timer
            // and no popup opens.
            onTouchTick = Script.core.u3d.tick.UnityTick.timer.DoOnce(100, () =>
            {
                isOnTouch = true;
                Vector2 pos = new Vector2(Stage.inst.touchPosition.x, Stage.inst.touchPosition.y);
                // The popup is anchored at the item's world position converted into the UI root's
                // local coordinates.
                ItemInfoArg arg = new ItemInfoArg(itemModel, UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position));
                Mvc.Open(ItemInfoPopupView.Name, arg);
            }, onTouchTick);
        }

        private void OnTouchEnd(EventContext context)
        {
            // Clearing first cancels a long press that has not fired yet.
            Script.core.u3d.tick.UnityTick.timer.ClearTimer(onTouchTick);

            // Both item and equip popups are closed, whichever one the press opened.
            Mvc.Close(ItemInfoPopupView.Name, false);
            Mvc.Close(EquipPopupView.Name, false);


            TimerComplete onDelayComplemte = () =>
            {
                isOnTouch = false;
            };

            // isOnTouch is released only after a further delay rather than at once.
            Script.core.u3d.tick.UnityTick.timer.DoOnce(200, onDelayComplemte, 0);
        }

        private void OnClickFightBtn()
        {

        }

        private void OnClickRestartBtn()
        {

        }

        private void OnClickSweepBtn()
        {

        }
    }
}
