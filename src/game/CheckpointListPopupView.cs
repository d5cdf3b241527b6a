/*
 * Lists every journey checkpoint in a virtual list and lets the player view clear records or start
 * a challenge. Each row compares its id with the player's current checkpoint id to pick future,
 * current or passed styling, and shows the enemy army's power and heroes. A challenge goes through
 * several checks, then opens the formation screen, whose fight callback sends the stored
 * checkpoint id. A server challenge reply redraws the list.
 */
using FairyGUI;
using com.fentavan.manager;
using com.fentavan.mvc;
using game.constant;
using game.fairy;
using game.protocol;
using game.tab;
using game.ui;
using game.ui.CheckpointListPopup;
using Script.game.constant;
using System;
using System.Linq;
using UnityEngine;

namespace game
{
	public class CheckpointListPopupView : FairyBaseView<UI_CheckpointListPopupView, CheckpointDB, CheckpointModule>
	{
		public static readonly string Name = typeof(CheckpointListPopupView).FullName;
		
		public CheckpointListPopupView()
		{
			resPath    = "ui/CheckpointListPopup";
			lv    = MvcConst.View_Lv_2;
			layer =  MvcConst.Windows_Layer;
		}

		public override void Init()
		{
			CheckpointListPopupBinder.BindAll();
			InitContainer(UI_CheckpointListPopupView.CreateInstance());
			showBgMask(0.8f, 0, 0, 750, 1334);
			container.m_list.itemRenderer = ItemRenderer;
			container.m_list.SetVirtual();
		}

		/// <summary>
		/// 打开界面时调用
		/// </summary>
		public override void OnOpen(object param)
		{
			onCmd(CmdConst.S_ChallengeJourney, ChallengeJourney);


			OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
			// The list is virtual, so setting numItems makes ItemRenderer run only for rows in
			// view.
			container.m_list.numItems = selfDB.checkpointCfgs.Length;
            LevelsFFHBean levelsFFH= TableManager.GetLevelsFFHData(DB.MainDB.journeyInfo.minutiaId);
            // If the current id has no table entry, the list scrolls to the last checkpoint.
            if (levelsFFH == null)
            {
                container.m_list.ScrollToView(selfDB.checkpointCfgs.Length  - 1);
                return;
            }

            // IndexOf finds the table bean from the checkpoint array; a result of -1 leaves the
            // scroll position unchanged.
            int index = Array.IndexOf(selfDB.checkpointCfgs, levelsFFH);
            if (index != -1)
            {
                container.m_list.ScrollToView(index);
            }
        }
		private void OnClickCloseBtn(EventContext context)
		{
			Close();
		}
		private void ItemRenderer(int index ,GObject item )
        {
	        var cfg  = selfDB.checkpointCfgs[index];
	        var view = FairyILRObject.Cast<UI_CheckpointItem>(item);

	        view.m_goBtn.data = cfg;
	        view.m_goBtn.onClick.Set(OnClickGoBtn);
	        view.m_num.text = $"第{index+1}关";
	        // Only types 1 and 2 have clear records, matching the request made by the info popup.
	        view.m_passInfoBtn.visible = cfg.type == 2 || cfg.type == 1;
	        view.m_passInfoBtn.data = cfg;
	        view.m_passInfoBtn.onClick.Set(OnClickPassInfoBtn);

            // Example with a current id of 1005: id 1006 gives style 0, 1005 gives 1, 1004 gives
            // 2.
            if (cfg.id > DB.MainDB.journeyInfo.minutiaId)
		    {
			    view.m_type.selectedIndex = 0;
		    }
		    else if (cfg.id == DB.MainDB.journeyInfo.minutiaId)
		    {
			    view.m_type.selectedIndex = 1;
		    }
		    else
		    {
			    view.m_type.selectedIndex = 2;
		    }

		    var npcCfg = TableManager.GetNpcArmyData(cfg.armyId);

		    if (null == npcCfg)
		    {
			    view.m_suggestFightPower.text = "推荐战力:???";
			    view.m_hero0.visible = false;
			    view.m_hero1.visible = false;
			    view.m_hero2.visible = false;
			    view.m_hero3.visible = false;
			    view.m_hero4.visible = false;
			    return;
		    }
		    
		    view.m_suggestFightPower.text = $"推荐战力:{npcCfg.fightValue}";

		    // idx counts filled slots apart from i, so zero hero ids are skipped and the shown
		    // heroes are packed into hero0, hero1 and so on.
		    int idx = 0;
		    for (int i = 0; i < npcCfg.teamArray.Count; i++)
		    {
			    var heroId = npcCfg.teamArray[i];
			    
			    if(heroId == 0) continue;
			    
			    var heroCfg = TableManager.GetHeroData(heroId);
			    var s       = FairyILRObject.Cast<UI_HeroItem>(view.GetChild("hero" + idx++));
			    
			    s.visible      = true;
			    s.m_bossFlag.visible = null != heroCfg && heroCfg.npc_type == 2;
			    
			    UICommonUtils.SetHeroAvatar(s.m_avatar, heroId, true);
		    }

		    // Slots after the last filled one are hidden, because a reused row may still show
		    // heroes from another checkpoint.
		    for (int i = idx; i < 5; i++)
		    {
			    var s = FairyILRObject.Cast<UI_HeroItem>(view.GetChild("hero" + idx++));
			    
			    s.visible = false;
		    }
        }

        //查看最早通关记录
        private void OnClickPassInfoBtn(EventContext context)
        {
	        var cfg = (LevelsFFHBean)((GObject)context.sender).data;

	        // A different tracking event is sent when the clear records are opened for the current
	        // checkpoint rather than another one.
	        if (cfg.id == DB.MainDB.journeyInfo.minutiaId)
	        {
		        DotManager.PlayerDot(DotConst.screening_information_challengeBtn);
	        }
	        else
	        {
		        DotManager.PlayerDot(DotConst.screening_information_Another_challengeBtn);
	        }
	        
	        // isGot marks checkpoints whose id is below the current id as already passed.
	        Mvc.Open(CheckpointInfoPopupView.Name, new CheckpointInfoPopupView.Arg{ checkpoint =  cfg ,isGot = cfg.id < DB.MainDB.journeyInfo.minutiaId });
        }
        
        /// <summary>
        /// Kept between the button click and the formation screen's GoFight callback, which sends
        /// this id.
        /// </summary>
        private LevelsFFHBean onClickCheckpointCfg;
        
        private void OnClickGoBtn(EventContext context)
        {
	        var go = (GObject)context.sender;
	        
	        onClickCheckpointCfg = (LevelsFFHBean)go.data;
	        
            // Checks run in order: a battle already open, a challenge error from the DB, then a
            // full equipment bag; the first that fails shows its popup and stops.
            if (JourneyBattleView.IsReady())
            {
	            Mvc.Open(MessagePopupView.Name, "已处于战斗中, 请稍后再试。");
                return;
            }

            var msg = DB.MainDB.GetChallengeCheckpointError(onClickCheckpointCfg.id);
	        
	        if (null != msg)
	        {
		        Mvc.Open(MessagePopupView.Name, msg);
		        return;
	        }
	        
	        if (DB.NewEquipDB.IsFullEquipBag())
	        {
		        Mvc.Open(FullPackagePopupView.Name);
		        return;
	        }
	        
	        var cfg = TableManager.GetNpcArmyData(onClickCheckpointCfg.armyId);

	        // An army missing from the table still opens the formation screen, with no enemies shown.
	        FormationView.Open(BattleArrayView.Name, new FormationArg
	        {
		        goFightEvent = GoFight,
		        enemyArray   = null == cfg ? new EnemyData[0] : DB.BattleArrayDB.GetEnemyArrayData(cfg.teamArray.ToArray()),
		        type         = 1,
		        enemyFightPower = null == cfg ? "0" : cfg.fightValue.ToString(),
	            title            = "常用布阵",
	            mode             = 0,
	            battleBtnText    = "开战",
	        });
        }

        private void GoFight()
        {
	        Mvc.Send(NC.Challenge_Checkpoint, onClickCheckpointCfg.id);
        }

        private void ChallengeJourney(object data)
        {
            // Resetting numItems makes the virtual list redraw its visible rows with the new
            // current checkpoint.
            container.m_list.numItems = selfDB.checkpointCfgs.Length;
        }

    }
}
