/*
 * Keeps the player's heroes in one list plus two lookup maps, one keyed by uid and one by table
 * tid, and updates all three together as heroes are added, replaced, awakened or removed.
 * Formation map ids arrive through SetHeroMapId into heroOccupyMap, which AddHero reads, so a hero
 * added later still gets its saved map id. Ranks are cached by SetHeroRankData, and GetHeroRank
 * asks for fresh ones through GetMyHerosRank once more than 150 seconds have passed since its last
 * request. Other methods read table data to build monster line-ups, star-up and awakening cost
 * lists, and per-category upgrade hints.
 */
using com.fentavan.mvc.model;
using System;
using System.Collections.Generic;
using System.Linq;
using game.model;
using game.proto;
using game.protocol;
using game.tab;
using Script.game.constant;
using UnityEngine;

namespace game
{
    /// <summary>
    /// heroByTid holds one model per tid: adding a second hero with the same tid overwrites the tid
    /// entry, while both heroes stay in list and heroByUid.
    /// </summary>
    public class NewHeroDB : BaseModel
    {
        // [<hero uid>, NewHeroModel]
        private Dictionary<string, NewHeroModel> heroByUid = new Dictionary<string, NewHeroModel>();
        // [<hero tid>, NewHeroModel]
        private Dictionary<int, NewHeroModel> heroByTid = new Dictionary<int, NewHeroModel>();

        //heros
        private List<NewHeroModel> list = new List<NewHeroModel>();

        //数据引用，<heroUid,mapId>
        public Dictionary<string, int> heroOccupyMap = new Dictionary<string, int>();

        public Dictionary<int, XQAttrBean> skillBeans = new Dictionary<int, XQAttrBean>();
        // hero排名 <英雄tid, 排名>
        private Dictionary<int, int> myHerosRankDic = new Dictionary<int, int>();
        // "<args,value>" / state=1 heroid / state=2 能量类型Enum
        public Dictionary<int, double> selfMap = new Dictionary<int, double>(); //自身
        // "<args,value>" / state=1 heroid / state=2 能量类型Enum
        public Dictionary<int, double> groupMap = new Dictionary<int, double>();//群体
        // "<args,value>" / state=1 heroid / state=2 能量类型Enum
        public Dictionary<int, double> awakenMap = new Dictionary<int, double>();

        //升级的那个英雄,这个英雄会根据表里变来变去
        public NewHeroModel levelUpHero = new NewHeroModel();

        //经过筛选和排序后展示的英雄列表
        public List<NewHeroModel> showList = new List<NewHeroModel>();

        //筛选条件缓存记录
        public NewHeroDB.FilterArg filterArg = new NewHeroDB.FilterArg();

        // 最后刷新排行榜时间
        public float lastGetRankTime;

        // 获取英雄数量
        public int GetHerosCount()
        {
            // Counts list, which can be larger than heroByTid when two heroes share a tid.
            return list.Count;
        }

        // 根据UID获取英雄
        public NewHeroModel GetHero(string uid)
        {
            // Returns early because Dictionary.ContainsKey throws ArgumentNullException on a null
            // key.
            if (uid == null)
            {
                return null;
            }
            if (heroByUid.ContainsKey(uid))
            {
                return heroByUid[uid];
            }
            return null;
        }

        // 设置排行
        public void SetHeroRankData(List<MyHeroRankStruct> list)
        {
            // Clearing first means a hero missing from the new reply loses its old rank, and
            // GetHeroRank then gives -1 for it.
            myHerosRankDic.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                // Repeated heroIds are accepted; the last entry in the list wins.
                if (myHerosRankDic.ContainsKey(list[i].heroId))
                {
                    myHerosRankDic[list[i].heroId] = list[i].rank;
                }
                else
                {
                    myHerosRankDic.Add(list[i].heroId, list[i].rank);
                }
            }
        }

        // 获取英雄排名
        public int GetHeroRank(int heroTid)
        {
            // realtimeSinceStartup counts seconds and lastGetRankTime starts at 0, so no request
            // is sent until 150 s after startup; with lastGetRankTime at 200 the next request goes
            // out only after 350 s. Either way the value returned below is whatever myHerosRankDic
            // holds at this moment.
            if (Time.realtimeSinceStartup > lastGetRankTime + 150)
            {
                DB.NewHeroDB.GetMyHerosRank();
                lastGetRankTime = Time.realtimeSinceStartup;
            }
            if (myHerosRankDic.ContainsKey(heroTid))
            {
                return myHerosRankDic[heroTid];
            }
            // -1 means no rank is cached for that tid.
            return -1;
        }

        // 根据TID获取英雄
        public NewHeroModel GetHero(int tid)
        {
            // Gives the model most recently stored under this tid by AddHero or UpdatHero.
            if (!heroByTid.ContainsKey(tid))
            {
                return null;
            }
            return heroByTid[tid];
        }

        // 是否获得某个英雄
        public bool IsGetHero(int tid)
        {
            if (heroByTid.ContainsKey(tid))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same test as IsGetHero.
        /// </summary>
        public bool IsHaveHeroByTid(int tid)
        {
            if (heroByTid.ContainsKey(tid))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据英雄tid判断是否可以合成某英雄
        /// </summary>
        public bool IsCanCompoundByHeroTid(int tid, int count)
        {
            // The item row's effect_param2 is used as the tid of the hero it makes. Returns false
            // if that hero is already owned or the row is missing; otherwise count decides: 99
            // gives false, 100 gives true.
            XQItemBean data = TableManager.GetXQItemData(tid);
            if (data != null)
            {
                if (heroByTid.ContainsKey(data.effect_param2))
                {
                    return false;
                }

                if (count >= 100) 
                {
                    return true;
                }
            }
            return false;
        }

        //增加一个英雄
        public NewHeroModel AddHero(HeroInfoStruct netData)
        {
            //如果已经有相同uid的，先移除掉
            if (heroByUid.ContainsKey(netData.id))
            {
                // Removing the old model keeps a re-sent hero from showing twice in list; the uid
                // entry is overwritten just below.
                this.list.Remove(this.heroByUid[netData.id]);
            }

            NewHeroModel model = new NewHeroModel();
            // model.tid and model.uid are read only after SetNetData has filled them.
            model.SetNetData(netData);
            this.heroByUid[netData.id] = model;     // 增加UID 引用
            this.heroByTid[model.tid] = model;      // 增加TID 引用
            // The hero's items point at this model now that GetHero finds it by uid.
            model.equipByIndex.ForEach(e => e.SetWaerEquipHero(model.uid));

            //布阵
            if (heroOccupyMap.ContainsKey(netData.id))
            {
                // Either order of SetHeroMapId and AddHero works: the saved id is read here, or
                // SetHeroMapId later writes straight into the stored model.
                model.mapId = heroOccupyMap[netData.id];
            }

            // Appended at the end, so a re-sent hero moves from its old position to the end of
            // list.
            this.list.Add(model);

            return model;
        }

        //更新英雄v2.01
        public NewHeroModel UpdatHero(string uid, NewHeroModel heroModel)
		{
			// Only replaces entries that already exist; an unknown uid or tid adds nothing to the
			// maps or to list.
			if (this.heroByUid.ContainsKey(uid))
			{
				this.heroByUid[uid] = heroModel;
			}
			// Checked against the new model's tid, not the tid stored under uid before.
			if (this.heroByTid.ContainsKey(heroModel.tid))
			{
				this.heroByTid[heroModel.tid] = heroModel;
			}
			// Every list entry with this uid is replaced, not just the first.
			for (int i = 0; i < this.list.Count; i++)
			{
				if (this.list[i].uid == uid)
				{
					this.list[i] = heroModel;
				}
			}
			return heroModel;
		}

        //升级英雄
        public void UpdateHeroAwaken(HeroAwakenStruct netData)
        {
            // An unknown uid is ignored.
            if (!this.heroByUid.ContainsKey(netData.id))
            {
                return;
            }

            // Changes the stored model in place, so the UpdatHero call at the end writes this same
            // instance back.
            NewHeroModel heroModel = this.heroByUid[netData.id];
            //更新字段
            heroModel.intimacy = netData.intimacy;
            heroModel.heroInfoStruct.selfStampValue = netData.selfStampValue;
            heroModel.heroInfoStruct.flockStampValue = netData.flockStampValue;
            heroModel.heroInfoStruct.basicStruct = netData.basicStruct;
            heroModel.heroInfoStruct.panelStruct = netData.panelStruct;
            // SetStamp and SetAttr read the values copied just above, so both calls must stay
            // after the assignments.
            heroModel.SetStamp();
            heroModel.SetAttr(heroModel.heroInfoStruct.basicStruct, heroModel.heroInfoStruct.panelStruct);

            UpdatHero(netData.id, heroModel);
        }

        //根据UID移除一个英雄
        public void RemoveHero(string uid)
        {
            if (this.heroByUid.ContainsKey(uid))
            {
                NewHeroModel removeHero = this.heroByUid[uid];
                // Removes the model from all three collections.
                this.list.Remove(removeHero);
                this.heroByUid.Remove(uid);
                this.heroByTid.Remove(removeHero.tid);
            }
        }

        //根据TID移除一个英雄
        public void RemoveHero(int tid)
        {
            if (this.heroByTid.ContainsKey(tid))
            {
                NewHeroModel removeHero = this.heroByTid[tid];
                this.list.Remove(removeHero);
                // Removes by the model's uid, so the uid entry goes even when it was found only
                // through its tid.
                this.heroByUid.Remove(removeHero.uid);
                this.heroByTid.Remove(removeHero.tid);
            }
        }

        // 获取英雄集合
        public List<NewHeroModel> GetHeroList()
        {
            // Returns the live list rather than a copy; adding or removing through it skips the
            // uid and tid maps.
            return this.list;
        }

        // 获取英雄集合
        public List<NewHeroModel> GetHeroListByCamp(int camp)
        {
            // Builds a new list on each call; it is empty when no hero has this campTid.
            List<NewHeroModel> heroList = new List<NewHeroModel>();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].campTid == camp)
                {
                    heroList.Add(list[i]);
                }
            }
            return heroList;
        }

        //根据兵阵TID获取兵阵战斗力
        public int GetMonsterFightPower(int armyTid)
        {
            NpcArmyBean data = TableManager.GetNpcArmyData(armyTid);
            if (data == null)
            {
                // A missing army row gives a fight value of 0.
                return 0;
            }
            return data.fightValue;
        }

        //根据兵阵TID获取兵阵列表
        public List<NewHeroModel> GetMonsterList(int armyTid, List<NewHeroModel> result = null)
        {
            // A caller's list can be reused; it is always cleared first, so its earlier contents
            // are lost, and a missing army row leaves it empty.
            if (result == null)
            {
                result = new List<NewHeroModel>();
            }
            result.Clear();
            NpcArmyBean data = TableManager.GetNpcArmyData(armyTid);
            if (data == null){
                return result;
            }
            for (int i = 0; i < data.teamArray.Count; i++)
            {
                int heroTid = data.teamArray[i];
                // A 0 in teamArray becomes a null slot, which keeps positions aligned: teamArray
                // [1001, 0, 1002] gives [model, null, model].
                result.Add(heroTid == 0 ? null : new NewHeroModel().SetHeroLocalData(heroTid));
            }
            return result;
        }

        #region 主界面提示界面
        //获得可以提升的英雄信息
        public Dictionary<string, List<NewHeroModel>> GetCanElevateHeros(List<NewHeroModel> heroList)
        {
            // Every category key is always present, but its value stays null rather than an empty
            // list when no hero qualifies, so callers must check for null.
            Dictionary<string, List<NewHeroModel>> canElevateMap = new Dictionary<string, List<NewHeroModel>>();
            canElevateMap.Add(FightLossCanIntensifyConst.canLevelUp, null);
            canElevateMap.Add(FightLossCanIntensifyConst.canWearEquip, null);
            canElevateMap.Add(FightLossCanIntensifyConst.canIntensifyTalent, null);
            canElevateMap.Add(FightLossCanIntensifyConst.canStarUp, null);
            canElevateMap.Add(FightLossCanIntensifyConst.canIntensifySkill, null);
            canElevateMap.Add(FightLossCanIntensifyConst.canIntensifyEquip, null);
            for (int i = 0; i < heroList.Count; i++)
            {
                // Level below maxLevel puts the hero in canLevelUp.
                if (heroList[i].level < heroList[i].maxLevel)
                {
                    if (canElevateMap[FightLossCanIntensifyConst.canLevelUp] == null)
                    {
                        canElevateMap[FightLossCanIntensifyConst.canLevelUp] = new List<NewHeroModel>();
                    }
                    canElevateMap[FightLossCanIntensifyConst.canLevelUp].Add(heroList[i]);
                }

                // Fewer than 6 equipped items, or an artifactId of "" or "0", puts the hero in
                // canWearEquip.
                if (heroList[i].equipByIndex.Count < 6 || heroList[i].artifactId == "" || heroList[i].artifactId == "0")
                {
                    if (canElevateMap[FightLossCanIntensifyConst.canWearEquip] == null)
                    {
                        canElevateMap[FightLossCanIntensifyConst.canWearEquip] = new List<NewHeroModel>();
                    }
                    canElevateMap[FightLossCanIntensifyConst.canWearEquip].Add(heroList[i]);
                }

				// Any talent above 0 puts the hero in canIntensifyTalent.
				if (heroList[i].talent > 0)
                {
                    if (canElevateMap[FightLossCanIntensifyConst.canIntensifyTalent] == null)
                    {
                        canElevateMap[FightLossCanIntensifyConst.canIntensifyTalent] = new List<NewHeroModel>();
                    }
                    canElevateMap[FightLossCanIntensifyConst.canIntensifyTalent].Add(heroList[i]);
                }

				// Needs star below 6 and level exactly at maxLevel, so one hero is never in both
				// canLevelUp and canStarUp.
				if (heroList[i].star < 6 && heroList[i].level == heroList[i].maxLevel) 
                {
                    if (canElevateMap[FightLossCanIntensifyConst.canStarUp] == null) 
                    {
                        canElevateMap[FightLossCanIntensifyConst.canStarUp] = new List<NewHeroModel>();
                    }
                    canElevateMap[FightLossCanIntensifyConst.canStarUp].Add(heroList[i]);
                }

				// The break adds a hero at most once, however many of its skills are below max.
				for (int j = 0; j < heroList[i].skills.Count; j++) 
                {
                    if (heroList[i].skills[j].level < heroList[i].skills[j].maxLevel)
                    {
                        if (canElevateMap[FightLossCanIntensifyConst.canIntensifySkill] == null)
                        {
                            canElevateMap[FightLossCanIntensifyConst.canIntensifySkill] = new List<NewHeroModel>();
                        }
                        canElevateMap[FightLossCanIntensifyConst.canIntensifySkill].Add(heroList[i]);
                        break;
                    }
                }

                if (IsCanIntensifyEquipOrArtifact(heroList[i]))
                {
                    if (canElevateMap[FightLossCanIntensifyConst.canIntensifyEquip] == null)
                    {
                        canElevateMap[FightLossCanIntensifyConst.canIntensifyEquip] = new List<NewHeroModel>();
                    }
                    canElevateMap[FightLossCanIntensifyConst.canIntensifyEquip].Add(heroList[i]);
                }
            }
            return canElevateMap;
        }

        /// <summary>
        /// True when any worn item has intensifyLevel below 15, checked before the artifact.
        /// Otherwise true only when artifactId is set and not "0", GetArtifactModel returns a
        /// model, and its intensifyLv is below 30. A hero with no equipment and no artifact gives
        /// false.
        /// </summary>
        private bool IsCanIntensifyEquipOrArtifact(NewHeroModel hero)
        {
            for (int i = 0; i < hero.equipByIndex.Count; i++)
            {
                if (hero.equipByIndex[i].intensifyLevel < 15)
                {
                    return true;
                }
            }
            if (string.IsNullOrEmpty(hero.artifactId) || hero.artifactId == "0")
            {
                return false;
            }
            var artifact = hero.GetArtifactModel();
            if (artifact != null && artifact.intensifyLv < 30)
            {
                return true;
            }
            return false;
        }
        #endregion

        //获取第一个英雄
        public NewHeroModel GetFirstHero()
        {
            // The list must not be empty: on an empty list the indexer throws
            // ArgumentOutOfRangeException.
            return this.list[0];
        }

        //设置英雄布阵状态,这是key= heroUid的引用，所以只有先设置这个引用内容。 
        public void SetHeroMapId(List<HeroBagStruct> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // An entry with no hero or item table row is skipped, and later entries are
                // still applied.
                if (TableManager.GetHeroData(list[i].heroId) == null || TableManager.GetItemData((list[i].heroId)) == null) //策划漏英雄
                {
                    continue;
                }
                // Saved even when the hero is not loaded yet, so AddHero can apply it later.
                string heroUid = list[i].id;
                this.heroOccupyMap[heroUid] = list[i].mapId;

                if (this.heroByUid.ContainsKey(heroUid))
                {
                    // A hero that is already loaded gets the map id right away.
                    this.heroByUid[heroUid].mapId = list[i].mapId;
                }
            }
        }

        public void GetMyHerosRank()
        {
            // Asks for ranks of all owned tids; each tid is sent once because they come from
            // dictionary keys.
            SocketRequests.GetMyHeroRank(heroByTid.Keys.ToList());
        }

        public List<NewItemModel> GetStarUpItems(XqHeroUpStarBean heroUpStarBean, int star)
        {
            List<NewItemModel> data = new List<NewItemModel>();
            // A null bean gives null, but a star outside 1 to 5 or a missing cost list gives an
            // empty list, so callers must handle both.
            if (heroUpStarBean == null) 
            {
                return null;
            }

            // star picks the cost column: 1 reads starup_one and 5 reads starup_five, and each
            // entry becomes an item model built from itemid and itemnum.
            if (star == 1)
            {
                if (heroUpStarBean.starup_one != null) {
                    for (int i = 0; i < heroUpStarBean.starup_one.Count; i++)
                    {
                        NewItemModel itemModel = new NewItemModel().SetItemLocalData(heroUpStarBean.starup_one[i].itemid, heroUpStarBean.starup_one[i].itemnum);
                        data.Add(itemModel);
                    }
                }
            }
            else if (star == 2)
            {
                if (heroUpStarBean.starup_two != null) {
                    for (int i = 0; i < heroUpStarBean.starup_two.Count; i++)
                    {
                        NewItemModel itemModel = new NewItemModel().SetItemLocalData(heroUpStarBean.starup_two[i].itemid, heroUpStarBean.starup_two[i].itemnum);
                        data.Add(itemModel);
                    }
                }
            }
            else if (star == 3)
            {
                if (heroUpStarBean.starup_three != null)
                {
                    for (int i = 0; i < heroUpStarBean.starup_three.Count; i++)
                    {
                        NewItemModel itemModel = new NewItemModel().SetItemLocalData(heroUpStarBean.starup_three[i].itemid, heroUpStarBean.starup_three[i].itemnum);
                        data.Add(itemModel);
                    }
                }
            }
            else if (star == 4)
            {
                if (heroUpStarBean.starup_four != null) {
                    for (int i = 0; i < heroUpStarBean.starup_four.Count; i++)
                    {
                        NewItemModel itemModel = new NewItemModel().SetItemLocalData(heroUpStarBean.starup_four[i].itemid, heroUpStarBean.starup_four[i].itemnum);
                        data.Add(itemModel);
                    }
                }
            }
            else if (star == 5)
            {
                if (heroUpStarBean.starup_five != null)
                {
                    for (int i = 0; i < heroUpStarBean.starup_five.Count; i++)
                    {
                        NewItemModel itemModel = new NewItemModel().SetItemLocalData(heroUpStarBean.starup_five[i].itemid, heroUpStarBean.starup_five[i].itemnum);
                        data.Add(itemModel);
                    }
                }
            }
            return data;
        }

        //检查英雄红点
        public void CheckAllHeroRed()
        {
            // Runs CheckRedPoint on every hero in list.
            for (int i = 0; i < list.Count; i++) 
            {
                list[i].CheckRedPoint();
            }
        }

        public List<NewItemModel> GetAwakenItemList(XqwakeupBean awakenBean, int awakenLv)
        {
            List<NewItemModel> data = new List<NewItemModel>();
            // The column is awakenLv plus one: level 0 reads starup1 and level 2 reads starup3.
            // Levels outside 0 to 5 give an empty list. awakenBean and the chosen list must not be
            // null.
            if (awakenLv == 0)
            {
                for (int i = 0; i < awakenBean.starup1.Count; i++)
                {
                    NewItemModel itemModel = new NewItemModel().SetItemLocalData(awakenBean.starup1[i].itemid, awakenBean.starup1[i].itemnum);
                    data.Add(itemModel);
                }
            }
            else if (awakenLv == 1)
            {
                for (int i = 0; i < awakenBean.starup2.Count; i++)
                {
                    NewItemModel itemModel = new NewItemModel().SetItemLocalData(awakenBean.starup2[i].itemid, awakenBean.starup2[i].itemnum);
                    data.Add(itemModel);
                }
            }
            else if (awakenLv == 2)
            {
                for (int i = 0; i < awakenBean.starup3.Count; i++)
                {
                    NewItemModel itemModel = new NewItemModel().SetItemLocalData(awakenBean.starup3[i].itemid, awakenBean.starup3[i].itemnum);
                    data.Add(itemModel);
                }
            }
            else if (awakenLv == 3)
            {
                for (int i = 0; i < awakenBean.starup4.Count; i++)
                {
                    NewItemModel itemModel = new NewItemModel().SetItemLocalData(awakenBean.starup4[i].itemid, awakenBean.starup4[i].itemnum);
                    data.Add(itemModel);
                }
            }
            else if (awakenLv == 4)
            {
                for (int i = 0; i < awakenBean.starup5.Count; i++)
                {
                    NewItemModel itemModel = new NewItemModel().SetItemLocalData(awakenBean.starup5[i].itemid, awakenBean.starup5[i].itemnum);
                    data.Add(itemModel);
                }
            }
            else if (awakenLv == 5)
            {
                for (int i = 0; i < awakenBean.starup6.Count; i++)
                {
                    NewItemModel itemModel = new NewItemModel().SetItemLocalData(awakenBean.starup6[i].itemid, awakenBean.starup6[i].itemnum);
                    data.Add(itemModel);
                }
            }
            return data;
        }

        /// <summary>
        /// Holds the selected camps, jobs and stars plus sort and order codes; a new instance has
        /// empty lists and 0 for both codes.
        /// </summary>
        public class FilterArg
        {
            public List<int> campList = new List<int>();
            public List<int> jobList = new List<int>();
            public List<int> starList = new List<int>();
            public int sortType;
            public int orderType;
        }
    }
}
