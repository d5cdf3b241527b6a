/*
 * Keeps the client-side hero store in step with server hero messages. Init binds each server
 * command to a handler and builds the stamp tables. TakeServer then asks for the hero and
 * equipment bags. The hero-bag reply loads the heroes, reports loading done, asks for ranks and
 * rebuilds config lists. Most handlers cast the payload, update the hero held in DB.NewHeroDB,
 * rerun red-dot checks and broadcast NC.HeroDBUpDate so views redraw. The level, star and awaken
 * handlers also broadcast a snapshot of the stats from before the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.NewHero;
using Google.Protobuf;
using Script.core.fairy;
using UnityEngine;
using XLua;

namespace game.module.newHero
{
	public class NewHeroModule : FairyBaseModule<NewHeroDB>
	{
		public override void Init()
		{
			// Each handler gets the decoded response as object and casts it to its own response
			// type, so a command paired with the wrong handler throws InvalidCastException.
			this.onCmd(CmdConst.S_NewGetHeroBagList, GetHeroBagList);
			this.onCmd(CmdConst.S_PushNewHeroInfo, PushNewHeroInfo);
			this.onCmd(CmdConst.S_PushHeroBagInfo, PushHeroBagInfo);
			this.onCmd(CmdConst.S_FastDisboardHeroEquip, FastDisboardHeroEquip);
			this.onCmd(CmdConst.S_NewHeroSynthesis, S_NewHeroSynthesis);
			this.onCmd(CmdConst.S_NewHeroSkillIntensify, HeroSkillIntensify);
			this.onCmd(CmdConst.S_NewHeroLevelUp, HeroUpLeve);
			this.onCmd(CmdConst.S_NewHeroTalentActivate, HeroTalentActivate);
			this.onCmd(CmdConst.S_NewHeroAwaken, S_NewHeroAwaken);
			this.onCmd(CmdConst.S_NewHeroStarUp, S_HeroUpStar);
			this.onCmd(CmdConst.S_NewAddIntimacy, S_NewAddIntimacy);
			this.onCmd(CmdConst.S_PushHeroIntimacyInfo, S_PushHeroIntimacyInfo);
			this.onCmd(CmdConst.S_GetHeroBagList, S_GetHeroBagList);
			this.onCmd(CmdConst.S_PushTeamOut, S_PushTeamOut);
			this.onCmd(CmdConst.S_GetMyHeroRank, S_GetMyHeroRank);

			// The stamp tables are built here at Init and do not depend on any server reply.
			InitStampCfg();
		}

		private void S_GetMyHeroRank(object data)
		{
			GetMyHeroRankResponse e = (GetMyHeroRankResponse) data;

			DB.NewHeroDB.SetHeroRankData(e.ranks);

			Mvc.Send(NC.MyHeroRank_Refresh);
			// This is stored after the refresh notification, so listeners see the new ranks but
			// still the previous fetch time. realtimeSinceStartup counts seconds and ignores
			// Time.timeScale.
			DB.NewHeroDB.lastGetRankTime = Time.realtimeSinceStartup;
		}

		private void S_NewAddIntimacy(object data)
		{
			NewAddIntimacyResponse e = (NewAddIntimacyResponse) data;
			NewHeroModel hero = DB.NewHeroDB.GetHero(e.heroIntimacyStruct.id);
			hero.intimacy = e.heroIntimacyStruct.intimacy;
			hero.SetAttr(e.heroIntimacyStruct.basicStruct, e.heroIntimacyStruct.panelStruct);
			// A non-empty itemList only opens a popup that appends the list's count to a fixed
			// text. The items themselves are not stored here.
			if (e.itemList.Count > 0)
			{
				Mvc.Open(MessagePopupView.Name, "转化道具数量" + e.itemList.Count);
			}
		}

		private void S_PushHeroIntimacyInfo(object data)
		{
			PushHeroIntimacyInfoResponse e = (PushHeroIntimacyInfoResponse) data;
			// One flag covers the whole batch. It is true if at least one hero crossed an intimacy
			// level boundary.
			bool isLvUp = false;
			foreach (HeroIntimacyStruct heroIntimacyStruct in e.structList)
			{
				NewHeroModel hero = DB.NewHeroDB.GetHero(heroIntimacyStruct.id);
				// Intimacy level is intimacy / 160 with integer division, capped at 16. For
				// example, 330 gives 2, and 3000 gives 18, which is capped to 16.
				int oldLv = Math.Min(hero.intimacy / 160, 16);
				if (Math.Min(heroIntimacyStruct.intimacy / 160, 16) > oldLv)
				{
					isLvUp = true;
				}

				// The level comparison has to run before this overwrite because it reads the old
				// intimacy.
				hero.intimacy = heroIntimacyStruct.intimacy;
				hero.SetAttr(heroIntimacyStruct.basicStruct, heroIntimacyStruct.panelStruct);
			}

			Mvc.Send(NC.HeroDBUpDate, isLvUp);
		}

		private void S_PushTeamOut(object data)
		{
			PushTeamOutResponse e = (PushTeamOutResponse) data;
			foreach (int heroId in e.heroIds)
			{
				NewHeroModel hero = DB.NewHeroDB.GetHero(heroId);
				hero.mapId = 0;
			}

			// This is decremented once per message, however many hero ids the message lists.
			DB.MainDB.occupyMapNum--;
			Mvc.Send(NC.UpdateOccupyRank);
		}

		private void S_GetHeroBagList(object data)
		{
			GetHeroBagListResponse e = (GetHeroBagListResponse) data;
			// This reply only updates map ids through SetHeroMapId and adds no heroes, unlike the
			// NewGetHeroBagList reply handled by GetHeroBagList.
			DB.NewHeroDB.SetHeroMapId(e.bagList);
		}

		private void S_NewHeroSynthesis(object data)
		{
			NewHeroSynthesisResponse e = (NewHeroSynthesisResponse) data;
			// The whole response goes to the tips view, and no hero data is changed here.
			Mvc.Open(GetNewHeroTipsView.Name, e);
		}

		private void S_NewHeroAwaken(object data)
		{
			var e = (NewHeroAwakenResponse) data;
			var hero = DB.NewHeroDB.GetHero(e.id);
			hero.awakenLv = e.awakenLv;
			// Pre-change values are keyed by attribute tid. If a tid repeats, its last value wins.
			var newAttrs = new Dictionary<int, double>();
			for (int i = 0; i < hero.baseAttrList.Count; i++)
			{
				if (newAttrs.ContainsKey(hero.baseAttrList[i].tid))
				{
					newAttrs[hero.baseAttrList[i].tid] = hero.baseAttrList[i].valueOrigin;
				}
				else
				{
					newAttrs.Add(hero.baseAttrList[i].tid, hero.baseAttrList[i].valueOrigin);
				}
			}

			OldHeroBaseAttrModel attrOrigin = new OldHeroBaseAttrModel(hero.tid, newAttrs);

			// before and after use Add, so baseAttrList must not repeat a tid or this throws
			// ArgumentException.
			Dictionary<int, HeroAttrModel> before = new Dictionary<int, HeroAttrModel>();
			for (int i = 0; i < hero.baseAttrList.Count; i++)
			{
				HeroAttrModel attr = new HeroAttrModel(hero.baseAttrList[i].tid, hero.baseAttrList[i].valueOrigin,
					hero.baseAttrList[i].maxValue);
				before.Add(attr.tid, attr);
			}

			// Fight power is read before SetAttr so the tips view can show the old value next to
			// the new one.
			int befForceValue = hero.fightPower;

			// SetAttr replaces the stats, so every snapshot above has to be taken first.
			hero.SetAttr(e.basicStruct, e.panelStruct);
			Dictionary<int, HeroAttrModel> after = new Dictionary<int, HeroAttrModel>();
			for (int i = 0; i < hero.baseAttrList.Count; i++)
			{
				HeroAttrModel attr = new HeroAttrModel(hero.baseAttrList[i].tid, hero.baseAttrList[i].valueOrigin,
					hero.baseAttrList[i].maxValue);

				after.Add(attr.tid, attr);
			}

			int foreValue = hero.fightPower;
			Mvc.Open(HeroAwakenTipsView.Name, new HeroAttrUpData(before, after, befForceValue, foreValue,
				hero.star, hero.awakenLv,hero.quality));
			DB.NewHeroDB.CheckAllHeroRed();
			Mvc.Send(NC.HeroDBUpDate);
			// Listeners get the pre-change attribute values and can diff them against the hero's
			// current ones.
			Mvc.Send(NC.HeroAttrUp, attrOrigin);
		}

		private void S_HeroUpStar(object data)
		{
			var e = (NewHeroStarUpResponse) data;
			// The popup opens before the hero is updated.
			Mvc.Open(MessagePopupView.Name, "升星成功");
			var hero = DB.NewHeroDB.GetHero(e.id);
			hero.star = e.heroStar;
			// The level cap follows the star count: star 3 gives maxLevel 30.
			hero.maxLevel = e.heroStar * 10;
			// This follows the same snapshot, SetAttr and notify sequence as S_NewHeroAwaken, but
			// opens the star-up tips view.
			var newAttrs = new Dictionary<int, double>();
			for (int i = 0; i < hero.baseAttrList.Count; i++)
			{
				if (newAttrs.ContainsKey(hero.baseAttrList[i].tid))
				{
					newAttrs[hero.baseAttrList[i].tid] = hero.baseAttrList[i].valueOrigin;
				}
				else
				{
					newAttrs.Add(hero.baseAttrList[i].tid, hero.baseAttrList[i].valueOrigin);
				}
			}

			OldHeroBaseAttrModel attrOrigin = new OldHeroBaseAttrModel(hero.tid, newAttrs);

			Dictionary<int, HeroAttrModel> before = new Dictionary<int, HeroAttrModel>();
			for (int i = 0; i < hero.baseAttrList.Count; i++)
			{
				HeroAttrModel attr = new HeroAttrModel(hero.baseAttrList[i].tid, hero.baseAttrList[i].valueOrigin,
					hero.baseAttrList[i].maxValue);
				before.Add(attr.tid, attr);
			}

			int befForceValue = hero.fightPower;

			hero.SetAttr(e.basicStruct, e.panelStruct);
			Dictionary<int, HeroAttrModel> after = new Dictionary<int, HeroAttrModel>();
			for (int i = 0; i < hero.baseAttrList.Count; i++)
			{
				HeroAttrModel attr = new HeroAttrModel(hero.baseAttrList[i].tid, hero.baseAttrList[i].valueOrigin,
					hero.baseAttrList[i].maxValue);

				after.Add(attr.tid, attr);
			}

			int foreValue = hero.fightPower;
			Mvc.Open(HeroStarUpTipsView.Name, new HeroAttrUpData(before, after, befForceValue, foreValue, hero.star,
				hero.awakenLv, hero.quality));
			DB.NewHeroDB.CheckAllHeroRed();
			Mvc.Send(NC.HeroDBUpDate);
			Mvc.Send(NC.HeroAttrUp, attrOrigin);
		}

		/// <summary>
		/// Builds three threshold-to-ratio tables for DB.NewHeroDB. selfMap gets the odd multiples
		/// of 160 (160, 480 … 2400) and groupMap the even ones (320 … 2560). awakenMap gets all
		/// sixteen multiples. The ratio climbs from 0.3 to 1 in steps of 0.1, once per entry in
		/// selfMap and groupMap and once per pair in awakenMap.
		/// </summary>
		private void InitStampCfg()
		{
			Dictionary<int, double> selfMap = new Dictionary<int, double>();
			Dictionary<int, double> groupMap = new Dictionary<int, double>();
			Dictionary<int, double> awakenMap = new Dictionary<int, double>();

			selfMap.Add(160, 0.3);
			groupMap.Add(320, 0.3);
			selfMap.Add(480, 0.4);
			groupMap.Add(640, 0.4);
			selfMap.Add(800, 0.5);
			groupMap.Add(960, 0.5);
			selfMap.Add(1120, 0.6);
			groupMap.Add(1280, 0.6);
			selfMap.Add(1440, 0.7);
			groupMap.Add(1600, 0.7);
			selfMap.Add(1760, 0.8);
			groupMap.Add(1920, 0.8);
			selfMap.Add(2080, 0.9);
			groupMap.Add(2240, 0.9);
			selfMap.Add(2400, 1);
			groupMap.Add(2560, 1);

			awakenMap.Add(160, 0.3);
			awakenMap.Add(320, 0.3);
			awakenMap.Add(480, 0.4);
			awakenMap.Add(640, 0.4);
			awakenMap.Add(800, 0.5);
			awakenMap.Add(960, 0.5);
			awakenMap.Add(1120, 0.6);
			awakenMap.Add(1280, 0.6);
			awakenMap.Add(1440, 0.7);
			awakenMap.Add(1600, 0.7);
			awakenMap.Add(1760, 0.8);
			awakenMap.Add(1920, 0.8);
			awakenMap.Add(2080, 0.9);
			awakenMap.Add(2240, 0.9);
			awakenMap.Add(2400, 1);
			awakenMap.Add(2560, 1);

			// The maps are replaced rather than merged, so running Init again yields the same
			// tables.
			DB.NewHeroDB.selfMap = selfMap;
			DB.NewHeroDB.groupMap = groupMap;
			DB.NewHeroDB.awakenMap = awakenMap;
		}

		private void HeroSkillIntensify(object data)
		{
			var e = (HeroSkillIntensifyResponse) data;
			var hero = DB.NewHeroDB.GetHero(e.id);
			// For an unknown hero id the reply is ignored and no notification is sent.
			if (hero == null)
			{
				return;
			}

			// Every skill with a matching tid is updated. If none matches, only the notification
			// goes out.
			for (int i = 0; i < hero.skills.Count; i++)
			{
				var skill = hero.skills[i];
				if (skill.tid == e.skillId)
				{
					skill.level = e.skillLv;
				}
			}

			Mvc.Send(NC.HeroDBUpDate);
		}

		private void HeroUpLeve(object data)
		{
			var e = (NewHeroLevelUpResponse) data;
			var hero = DB.NewHeroDB.GetHero(e.id);
			if (hero == null)
			{
				return;
			}

			var newAttrs = new Dictionary<int, double>();
			for (int i = 0; i < hero.baseAttrList.Count; i++)
			{
				if (newAttrs.ContainsKey(hero.baseAttrList[i].tid))
				{
					newAttrs[hero.baseAttrList[i].tid] = hero.baseAttrList[i].valueOrigin;
				}
				else
				{
					newAttrs.Add(hero.baseAttrList[i].tid, hero.baseAttrList[i].valueOrigin);
				}
			}

			OldHeroBaseAttrModel attrOrigin = new OldHeroBaseAttrModel(hero.tid, newAttrs);
			// Level, experience and talent are written both to the model and to heroInfoStruct so
			// the two stay in step.
			hero.SetHeroLv(e.heroLv, e.heroExp);
			hero.talent = e.talent;
			hero.heroInfoStruct.heroLv = e.heroLv;
			hero.heroInfoStruct.talentCount = e.talent;
			hero.heroInfoStruct.heroExp = e.heroExp;
			hero.SetAttr(e.basicStruct, e.panelStruct);
			DB.NewHeroDB.CheckAllHeroRed();
			Mvc.Send(NC.HeroDBUpDate);
			// LevelUp_ReturnItem is sent only when the server returned items.
			if (e.itemCount > 0)
				Mvc.Send(NC.LevelUp_ReturnItem, e.itemCount);
			Mvc.Send(NC.HeroLevelUp);
			Mvc.Send(NC.HeroAttrUp, attrOrigin);
		}

		private void HeroTalentActivate(object data)
		{
			var e = (NewHeroTalentActivateResponse) data;
			var hero = DB.NewHeroDB.GetHero(e.id);
			if (hero == null)
			{
				return;
			}

			hero.talent = e.talentCount;
			List<int> unlock = new List<int>();
			// unlock keeps a reference to the previous talent list. Because hero.talentList is
			// replaced rather than modified, HeroTalentUp listeners get the old list to compare
			// with the new one.
			unlock = hero.talentList;
			hero.heroInfoStruct.talentList = e.talentList;
			hero.talentList = e.talentList;

			// HeroTalentUp fires before SetAttr, so at that moment the hero's stats are still the
			// old ones.
			Mvc.Send(NC.HeroTalentUp, unlock);

			hero.SetAttr(e.basicStruct, e.panelStruct);

			Mvc.Open(MessagePopupView.Name, "解锁成功");
			Mvc.Send(NC.HeroDBUpDate);
		}

		private void FastDisboardHeroEquip(object data)
		{
		}

		private void HeroUpLv(object data)
		{
		}

		private void PushNewHeroInfo(object data)
		{
			PushNewHeroInfoResponse e = (PushNewHeroInfoResponse) data;
			// Each entry goes through AddHero, and the red-dot check and notification run once
			// after the whole batch.
			for (int i = 0; i < e.heroList.Count; i++)
			{
				selfDB.AddHero(e.heroList[i]);
			}

			DB.NewHeroDB.CheckAllHeroRed();
			Mvc.Send(NC.HeroDBUpDate);
		}

		private void PushHeroBagInfo(object data)
		{
			PushHeroBagInfoResponse e = (PushHeroBagInfoResponse) data;
			for (int i = 0; i < e.bagStructList.Count; i++)
			{
				selfDB.AddHero(e.bagStructList[i]);
			}

			DB.NewHeroDB.CheckAllHeroRed();
			Mvc.Send(NC.HeroDBUpDate);
		}

		private void ReplaceHeroAttribute(object data)
		{
		}

		private void WashHeroAttribute(object data)
		{
			Mvc.Send(NC.HeroDBUpDate);
		}

		private void HeroAwaken(object data)
		{
			Mvc.Send(NC.HeroDBUpDate);
		}

		private void HeroWash(object data)
		{
			Mvc.Send(NC.HeroDBUpDate);
		}

		private void GetHeroBagList(object data)
		{
			NewGetHeroBagListResponse e = (NewGetHeroBagListResponse) data;
			// This reply loads the initial hero list requested in TakeServer.
			for (int i = 0; i < e.heroList.Count; i++)
			{
				selfDB.AddHero(e.heroList[i]);
			}

			DB.NewHeroDB.CheckAllHeroRed();
			Mvc.Send(NC.HeroDBUpDate);
			// Reports this module's share of loading as finished, by name.
			Mvc.Send(NC.Loading_Init_Finish, "HeroModule");
			DB.NewHeroDB.GetMyHerosRank();
			// InitData runs last, after the heroes are loaded and the rank request is sent.
			InitData();
		}

		private void InitData()
		{
			// Add throws ArgumentException if the XQAttr table repeats an id.
			Dictionary<int, XQAttrBean> attrMap = new Dictionary<int, XQAttrBean>();
			List<XQAttrBean> attrConfig = TableManager.GetTable<XQAttrBean>("XQAttr").Values.ToList();
			for (int i = 0; i < attrConfig.Count; i++)
			{
				XQAttrBean cfg = attrConfig[i];
				attrMap.Add(cfg.id, cfg);
			}

			// Both collections are cleared first so a repeated bag-list reply does not duplicate
			// entries.
			DB.MainDB.heroList.Clear();
			DB.NewHeroDB.skillBeans.Clear();
			List<XqHeroRoleBean> heroCfg = TableManager.GetTable<XqHeroRoleBean>("XqHeroRole").Values.ToList();
			if (heroCfg != null)
			{
				for (int i = 0; i < heroCfg.Count; i++)
				{
					// Only configs with hero_type 0 go into MainDB.heroList.
					if (heroCfg[i].hero_type == 0)
					{
						DB.MainDB.heroList.Add(heroCfg[i]);
					}
				}
			}

			// skillBeans ends up as the attribute config map, replacing the collection cleared
			// above.
			DB.NewHeroDB.skillBeans = attrMap;
		}

		public override void TakeServer()
		{
			// The hero bag reply is handled by GetHeroBagList, which also completes loading.
			SocketRequests.NewGetHeroBagList();
			SocketRequests.NewGetEquipBagList();
		}

		private void S_PushHeroAwakenInfo(object data)
		{
			var e = (PushHeroAwakenInfoResponse) data;
			for (int i = 0; i < e.structList.Count; i++)
			{
				// Each awaken entry goes through UpdateHeroAwaken, and one notification is sent
				// per batch.
				selfDB.UpdateHeroAwaken(e.structList[i]);
			}

			Mvc.Send(NC.HeroDBUpDate);
		}
	}
}
