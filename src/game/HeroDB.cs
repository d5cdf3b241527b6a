/*
 * Keeps the client-side record of the player's heroes: owned heroes (the bag), deployed heroes
 * (up), hero-to-equipment pairings, per-hero attribute snapshots, collection-manual flags and bond
 * (fetter) state. Bag and deployed heroes each live in a uid-keyed dictionary plus a parallel
 * list, and every add or remove updates both. A deployed model is built from an existing bag
 * model, so bag entries must be loaded before AddUp or AddUpRange can accept deployments. Bond
 * state is built by SetHeroFetterData from fetterIdList and the HeroRelation table, refreshed by
 * UpdataHeroFetterData, and published as a red-dot flag by SetHeroFetterRed. Other helpers derive
 * quality, job names, fight power and skill tip text from game tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using com.fentavan.mvc.model;
using game.model;
using game.proto;
using game.tab;
using Script.game.constant;
using UnityEngine;

namespace game
{
    public class HeroDB: BaseModel
    {
        /// <summary>
        /// Each value links a deployed hero's uid (heroUpUid) to an equipment bag uid (equipBagUid)
        /// and also carries a heroEquipUid. RemoveEquipFromHero matches on heroEquipUid, not on the
        /// dictionary key.
        /// </summary>
        public readonly Dictionary<string, HeroEquipStruct> heroEquipPairs;
        public int heroBagAmount;
        /// <summary>
        /// The constructor leaves this null, so it must be assigned before GetHeroEchoTopHero reads
        /// its topIds.
        /// </summary>
        public HeroEchoListResponse heroEchoListResponse;
        /// <summary>
        /// Paired with allUpHeros: _AddUp and RemoveUp change both, so the list holds the same
        /// models as the dictionary, in insertion order.
        /// </summary>
        private Dictionary<string, HeroUpModel> upHeros;
        /// <summary>
        /// Paired with allBagHeros in the same way. _AddBag and _RemoveBag keep the two in step.
        /// </summary>
        public Dictionary<string, HeroBagModel> bagHeros;
        /// <summary>
        /// Both attribute maps are keyed by the snapshot's heroId, not by a deployment uid. Setting
        /// a snapshot with a heroId that is already present overwrites the earlier entry.
        /// </summary>
        private Dictionary<int, BasicAttributeStruct> upHerosBaseAttrs;
        private Dictionary<int, FightAttributeStruct> upHerosFightAttrs;
        /// <summary>
        /// Only key presence is consulted: IsDrewInManual and IsGettedInManual test ContainsKey, so
        /// an entry stored with false still counts as present.
        /// </summary>
        private Dictionary<int, bool> manualDrawDic;
        private Dictionary<int, bool> manualGettedDic;
        private List<HeroUpModel> allUpHeros;
        private List<HeroBagModel> allBagHeros;
        /// <summary>
        /// This reused buffer is returned by GetNoUpBagList. A list obtained from an earlier call
        /// is rebuilt in place by the next call.
        /// </summary>
        private List<HeroBagModel> noUpHeroList;
        /// <summary>
        /// This reused buffer is returned by GetUpHeroAllEquip, which clears and refills it on
        /// every call.
        /// </summary>
        public List<EquipModel> heroEquipList;
        /// <summary>
        /// The constructor does not create either bond list. SetHeroFetterData skips its work
        /// unless both lists are non-null. fetterIdList must also exist before AddHeroFetterId,
        /// IsActivate, or an IsCanActivate call that reaches the equal-level branch.
        /// </summary>
        public List<HeroAttributeStruct> fetterAttrList;
        public List<int> fetterIdList;
        List<HeroBean> heroManual;
        /// <summary>
        /// Keyed by HeroRelationBean.type, so it holds one bond model per bond type.
        /// </summary>
        public Dictionary<int,HeroFetterModel> heroFetterDic;

        public HeroDB()
        {
            heroEquipPairs = new Dictionary<string, HeroEquipStruct>();
            upHeros = new Dictionary<string, HeroUpModel>();
            bagHeros = new Dictionary<string, HeroBagModel>();
            upHerosBaseAttrs = new Dictionary<int, BasicAttributeStruct>();
            upHerosFightAttrs = new Dictionary<int, FightAttributeStruct>();
            manualDrawDic = new Dictionary<int, bool>();
            manualGettedDic = new Dictionary<int, bool>();
            allUpHeros = new List<HeroUpModel>();
            allBagHeros = new List<HeroBagModel>();
            noUpHeroList = new List<HeroBagModel>();
            heroEquipList = new List<EquipModel>();
            // The heroManual list is built once, from the heroes that have a first-get reward.
            // Clear keeps it, along with the bond data.
            heroManual = new List<HeroBean>();
            heroFetterDic = new Dictionary<int, HeroFetterModel>();
            isReconnectClear = true;

            // ToArray snapshots the Hero table values, and the loop keeps only rows whose
            // firstGetReward is non-null. These rows are the set HaveManualReward scans.
            foreach (HeroBean bean in TableManager.GetTable<HeroBean>("Hero").Values.ToArray())
            {
                if (bean.firstGetReward != null)
                {
                    heroManual.Add(bean);
                }
            }
        }

        /// <summary>
        /// Bond state survives Clear; the bag and deployment lists are emptied with their
        /// dictionaries.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            heroBagAmount = 0;
            heroEquipPairs.Clear();
            upHeros.Clear();
            bagHeros.Clear();
            upHerosBaseAttrs.Clear();
            upHerosFightAttrs.Clear();
            manualDrawDic.Clear();
            manualGettedDic.Clear();
            allUpHeros.Clear();
            allBagHeros.Clear();
        }

        /// <summary>
        /// 获取回声神殿排行榜数据
        /// </summary>
        public List<HeroUpModel> GetHeroEchoTopHero()
        {
            // Each id comes from topIds. An id with no deployed hero makes GetHeroUpModelByUID
            // return null, and that null is added to the list before sorting.
            List<HeroUpModel> modelList = new List<HeroUpModel>();
            for (int i = 0; i < heroEchoListResponse.topIds.Count; i++)
            {
                string uid = heroEchoListResponse.topIds[i];
                HeroUpModel model = GetHeroUpModelByUID(uid);
                modelList.Add(model);
            }

            modelList.Sort(SortConst.HeroUpSort2);
            GameLog.WenDebug("长度：" + modelList.Count.ToString());
            return modelList;
        }

        /// <summary>
        /// 获取上阵英雄的所有装备数据(包括英雄背包空装备)
        /// </summary>
        public List<EquipModel> GetUpHeroAllEquip()
        {
            // The shared heroEquipList is cleared first, so any list returned by an earlier call
            // changes too. Entries follow the dictionary's enumeration order, one per pairing.
            heroEquipList.Clear();
            List<HeroEquipStruct> list = heroEquipPairs.Values.ToList();
            for (int i = 0; i < list.Count; i++)
            {
                var equipModel = DB.EquipDB.GetEquipModelByUid(list[i].equipBagUid);
                heroEquipList.Add(equipModel);
            }

            return heroEquipList;
        }

        public void SetUpHeroBaseAttr(BasicAttributeStruct data)
        {
            // Upsert by heroId: a second snapshot for the same hero replaces the first rather than
            // throwing, as Add alone would.
            if (upHerosBaseAttrs.ContainsKey(data.heroId))
            {
                upHerosBaseAttrs[data.heroId] = data;
            }
            else
            {
                upHerosBaseAttrs.Add(data.heroId, data);
            }
        }

        /// <summary>
        /// The argument is looked up among the heroId keys of upHerosBaseAttrs. An absent key is a
        /// no-op.
        /// </summary>
        public void RemoveHeroBaseAttr(int uid)
        {
            if (upHerosBaseAttrs.ContainsKey(uid))
            {
                upHerosBaseAttrs.Remove(uid);
            }
        }

        public void SetUpHeroBattleAttr(FightAttributeStruct data)
        {
            if (upHerosFightAttrs.ContainsKey(data.heroId))
            {
                upHerosFightAttrs[data.heroId] = data;
            }
            else
            {
                upHerosFightAttrs.Add(data.heroId, data);
            }
        }

        public int GetUpAllHeroFightPower()
        {
            // The result is the plain sum of warPower over every stored snapshot, and an empty map
            // gives 0. For example, snapshots of 1200 and 3400 give 4600. The int additions wrap
            // rather than throw in C#'s default unchecked context.
            FightAttributeStruct[] array = upHerosFightAttrs.Values.ToArray();
            int fp = 0;
            for (int i = 0; i < array.Length; i++)
            {
                fp += array[i].warPower;
            }

            return fp;
        }

        public FightAttributeStruct GetBattleAttr(int heroId)
        {
            // This reads the indexer directly, so a heroId with no snapshot throws
            // KeyNotFoundException. Callers must set the snapshot first or accept the exception.
            return upHerosFightAttrs[heroId];
        }

        public void RemoveHeroFightAttr(int uid)
        {
            if (upHerosFightAttrs.ContainsKey(uid))
            {
                upHerosFightAttrs.Remove(uid);
            }
        }

        public BasicAttributeStruct GetHeroBaseAttrs(int heroTID)
        {
            // Throws KeyNotFoundException when no base snapshot was set for this heroId.
            return upHerosBaseAttrs[heroTID];
        }

        public FightAttributeStruct GetHeroBattleAttrs(int heroTID)
        {
            // Reads the same dictionary as GetBattleAttr and fails the same way on an absent
            // heroId.
            return upHerosFightAttrs[heroTID];
        }

        public void AddBag(HeroBagStruct data)
        {
            _AddBag(data);
            // The single add broadcasts once. AddBagRange broadcasts once after the whole batch,
            // not per item.
            Mvc.Send(NC.Bag_Full);
        }

        public void AddBagRange(List<HeroBagStruct> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                _AddBag(list[i]);
            }

            Mvc.Send(NC.Bag_Full);
        }

        void _AddBag(HeroBagStruct data)
        {
            // A hero id missing from either the Hero table or the Item table is dropped without
            // notice, so it never appears in the bag.
            if (TableManager.GetHeroData(data.heroId) == null || TableManager.GetItemData(data.heroId) == null)
            {
                return;
            }

            // When the uid is already present, the old model is taken out of the list first.
            // Re-adding a uid therefore replaces its model instead of duplicating it in
            // allBagHeros.
            if (bagHeros.ContainsKey(data.id))
            {
                allBagHeros.Remove(bagHeros[data.id]);
            }

            HeroBagModel model = new HeroBagModel(data);
            bagHeros[data.id] = model;
            allBagHeros.Add(model);
        }

        public void RemoveBag(string uid)
        {
            // _RemoveBag sends Bag_Full itself, so this path sends the notification twice.
            _RemoveBag(uid);
            Mvc.Send(NC.Bag_Full);
        }

        public void RemoveBagRange(List<string> uidList)
        {
            for (int i = 0; i < uidList.Count; i++)
            {
                string str = uidList[i];
                // Each uid must be in the bag. The log line reads model.cfgData, and
                // GetHeroBagModelByUID returns null for an unknown uid.
                var model = GetHeroBagModelByUID(str);
                GameLog.WenDebug("删除了：" + model.cfgData.name);
                PlayerPrefs.SetString(str, "1");
                DB.BagDB.InitBagPointData(1);
                _RemoveBag(str);
            }

            Mvc.Send(NC.Bag_Full);
        }

        void _RemoveBag(string uid)
        {
            // An unknown uid changes nothing, but Bag_Full is still sent below. Deployed entries
            // are not touched, so a deployed hero whose bag entry is removed stays in upHeros.
            if (bagHeros.ContainsKey(uid))
            {
                allBagHeros.Remove(bagHeros[uid]);
                bagHeros.Remove(uid);
                // The PlayerPrefs key is the hero uid itself, and it is deleted only when the uid
                // was in the bag.
                PlayerPrefs.DeleteKey(uid);
            }

            Mvc.Send(NC.Bag_Full);
        }

        public void AddUp(HeroUpStruct data)
        {
            _AddUp(data);
            Mvc.Send(NC.Bag_Full);
        }

        public void AddUpRange(List<HeroUpStruct> list)
        {
            // Each entry resolves its bag model by heroBagId, so the matching bag entries must
            // already be loaded. Entries without one are skipped.
            for (int i = 0; i < list.Count; i++)
            {
                _AddUp(list[i]);
            }

            Mvc.Send(NC.Bag_Full);
        }

        void _AddUp(HeroUpStruct data)
        {
            if (upHeros.ContainsKey(data.id))
            {
                allUpHeros.Remove(upHeros[data.id]);
            }

            // Deployment needs the bag model: the HeroUpModel is built from
            // bagHeros[data.heroBagId]. An unknown bag id adds nothing.
            if (!bagHeros.ContainsKey(data.heroBagId))
            {
                return;
            }

            HeroUpModel model = new HeroUpModel(data, bagHeros[data.heroBagId]);
            upHeros[data.id] = model;
            allUpHeros.Add(model);
        }

        public void RemoveUp(string uid)
        {
            // Only the deployment record goes. The hero's bag entry and its attribute snapshots
            // stay until removed separately.
            if (upHeros.ContainsKey(uid))
            {
                allUpHeros.Remove(upHeros[uid]);
                upHeros.Remove(uid);
            }

            Mvc.Send(NC.Bag_Full);
        }

        /// <summary>
        /// Returns null instead of throwing on an unknown uid. GetHeroByEquipUID and
        /// GetHeroEchoTopHero rely on this.
        /// </summary>
        public HeroUpModel GetHeroUpModelByUID(string uid)
        {
            if (upHeros.ContainsKey(uid))
            {
                return upHeros[uid];
            }

            return null;
        }

        public HeroBagModel GetHeroBagModelByUID(string uid)
        {
            if (bagHeros.ContainsKey(uid))
            {
                return bagHeros[uid];
            }

            return null;
        }

        /// <summary>
        /// 获取上阵英雄列表 并根据比较器以及过滤器进行排序/过滤
        /// </summary>
        /// <param name="list">列表</param>
        /// <param name="comparer">比较器(如果需要排序)</param>
        /// <param name="filter">过滤器(如果需要过滤)</param>
        /// <returns>经过排序和过滤的列表</returns>
        public List<HeroUpModel> GetUpList(List<HeroUpModel> list = null, Comparison<HeroUpModel> comparer = null,
            Func<HeroUpModel, bool> filter = null)
        {
            // A caller-supplied list is appended to, not cleared, and the final sort orders the
            // whole list, including items it already held.
            if (list == null)
            {
                list = new List<HeroUpModel>();
            }
            List<HeroUpModel> a = allUpHeros;
            for (int i = 0; i < a.Count; i++)
            {
                HeroUpModel model = a[i];
                // The filter works as an exclusion test: a model for which it returns true is
                // skipped. For example, a filter of m => m.netData.awakenLv < 3 keeps only heroes
                // at awaken level 3 or above.
                if (filter != null)
                {
                    if (filter(model) == true)
                    {
                        continue;
                    }
                }

                list.Add(model);
            }

            if (comparer != null)
            {
                list.Sort(comparer);
            }

            return list;
        }

        /// <summary>
        /// 获取上阵英雄列表 并根据比较器进行排序
        /// </summary>
        public List<HeroUpModel> GetUpList(Comparison<HeroUpModel> comparer)
        {
            return GetUpList(null, comparer);
        }

        /// <summary>
        /// 获取上阵英雄列表 并根据过滤器进行过滤
        /// </summary>
        public List<HeroUpModel> GetUpList(Func<HeroUpModel, bool> filter)
        {
            return GetUpList(null, null, filter);
        }

        /// <summary>
        /// 获取上阵英雄列表 并根据过滤器进行过滤
        /// </summary>
        public List<HeroUpModel> GetUpList(List<HeroUpModel> list, Func<HeroUpModel, bool> filter)
        {
            return GetUpList(list, null, filter);
        }

        public List<HeroBagModel> GetBagList(Comparison<HeroBagModel> comparer = null)
        {
            // This returns the internal allBagHeros list itself, not a copy. Sorting here reorders
            // the stored list, and any caller edit to the result changes this model's state.
            List<HeroBagModel> a = allBagHeros;
            if (comparer != null)
            {
                a.Sort(comparer);
            }

            return a;
        }

        /// <summary>
        /// 获取英雄列表
        /// </summary>
        /// <param name="quality">品质</param>
        /// <param name="type">等于-0/大于-1</param>
        public List<HeroBagModel> GetHeroListByQuality(int quality,int type)
        {
            // Only heroes that are not deployed are considered, via GetNoUpBagList.
            var heroList = GetNoUpBagList();
            List<HeroBagModel> list = new List<HeroBagModel>();
            for (int i = 0; i < heroList.Count; i++)
            {
                var hero = heroList[i];
                var heroQuality = hero.GetQuality();
                // type 0 keeps an exact quality match, and type 1 keeps qualities strictly above.
                // For example, quality 4 with type 1 keeps heroes of quality 5 or 6 but not 4. Any
                // other type value yields an empty list.
                if (type == 0 && heroQuality == quality)
                {
                    list.Add(hero);
                }

                if (type == 1 && heroQuality > quality)
                {
                    list.Add(hero);
                }
            }

            return list;
        }

        public List<HeroBagModel> GetNoUpBagList(Comparison<HeroBagModel> comparer = null)
        {
            // The buffer starts as a copy of the bag. Every bag entry whose network id equals a
            // deployed hero's bag id is then removed, so the result is the bag minus deployed
            // heroes. The cost is deployed count times bag count.
            noUpHeroList.Clear();
            for (int j = 0; j < allBagHeros.Count; j++)
            {
                noUpHeroList.Add(allBagHeros[j]);
            }

            for (int i = 0; i < allUpHeros.Count; i++)
            {
                for (int j = 0; j < allBagHeros.Count; j++)
                {
                    if (allBagHeros[j].netData.id == allUpHeros[i].bagData.netData.id)
                    {
                        noUpHeroList.Remove(allBagHeros[j]);
                    }
                }
            }

            if (comparer != null)
            {
                noUpHeroList.Sort(comparer);
            }

            return noUpHeroList;
        }

        /// <summary>
        /// 获取可以挂到拍卖行未下阵的英雄列表
        /// </summary>
        public List<HeroBagModel> GetNoUpBagToAuctionList(Comparison<HeroBagModel> comparer = null)
        {
            List<HeroBagModel> a = allBagHeros;
            List<HeroBagModel> result = new List<HeroBagModel>();
            for (int i = 0; i < a.Count; i++)
            {
                HeroBagModel model = a[i];
                // Only heroes whose item row has auction equal to 1 are eligible.
                if (model.itemBean.auction != 1)
                {
                    continue;
                }

                // IsUppedHero(HeroBagModel) compares bag models by reference, while GetNoUpBagList
                // compares network ids.
                if (DB.HeroDB.IsUppedHero(model))
                {
                    continue;
                }

                result.Add(model);
            }


            if (comparer != null)
            {
                result.Sort(comparer);
            }

            return result;
        }

        public int GetUpCount()
        {
            return upHeros.Count;
        }

        public int GetBagCount()
        {
            return bagHeros.Count;
        }

        /// <summary>
        /// Counts every bag copy of the template, deployed or not.
        /// </summary>
        public int GetBagHeroCountByTID(int tid)
        {
            int c = 0;
            for (int j = 0; j < allBagHeros.Count; j++)
            {
                if (allBagHeros[j].cfgData.id == tid)
                {
                    c++;
                }
            }

            return c;
        }

        public bool HaveUppedTheKindOfHero(HeroBagModel heroBagModel)
        {
            List<HeroUpModel> a = allUpHeros;
            for (int i = 0; i < a.Count; i++)
            {
                // Matches on template id, so any deployed copy of the same hero kind answers true.
                if (a[i].bagData.cfgData.id == heroBagModel.cfgData.id)
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsUppedHero(HeroBagModel heroBagModel)
        {
            List<HeroUpModel> a = allUpHeros;
            for (int i = 0; i < a.Count; i++)
            {
                // Reference equality: this is true only for the exact bag model instance a
                // deployment holds.
                if (a[i].bagData == heroBagModel)
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsUppedHero(int id)
        {
            List<HeroUpModel> a = allUpHeros;
            for (int i = 0; i < a.Count; i++)
            {
                // Compares with netData.heroId of deployed heroes, so the argument is a hero
                // template id, not a uid.
                if (a[i].netData.heroId == id)
                {
                    return true;
                }
            }

            return false;
        }

        public List<HeroUpModel> GetIntensifyHeroUpModel()
        {
            // GetUpList builds a fresh list from all deployed heroes and sorts it with
            // HeroUpSort3.
            return GetUpList(SortConst.HeroUpSort3);
        }

        public void AddManualDraw(int tid, bool isDraw)
        {
            // Dictionary.Add throws ArgumentException on a tid already present. AddManuaGetted
            // uses the indexer and overwrites instead.
            manualDrawDic.Add(tid, isDraw);
        }

        public void AddManuaGetted(int tid, bool isDraw)
        {
            manualGettedDic[tid] = isDraw;
        }

        public bool IsDrewInManual(int tid)
        {
            if (manualDrawDic.ContainsKey(tid))
            {
                return true;
            }
            return false;
        }

        public bool IsGettedInManual(int tid)
        {
            if (manualGettedDic.ContainsKey(tid))
            {
                return true;
            }
            return false;
        }

        public bool HaveManualReward()
        {
            for (int i = 0; i < heroManual.Count; i++)
            {
                var manual = heroManual[i];
                // A reward is pending when a hero with a first-get reward has been obtained but
                // has not yet been drawn. For example, a tid present in manualGettedDic and absent
                // from manualDrawDic returns true.
                if (IsGettedInManual(manual.id)
                    && !IsDrewInManual(manual.id))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 根据英雄装备的UID获取该手中持有武器的英雄
        /// </summary>
        /// <param name="uid">装备的UID</param>
        public HeroUpModel GetHeroByEquipUID(string uid)
        {
            // The first pairing whose equipBagUid matches wins. The result is null when no pairing
            // matches, and also when the paired deployment uid is no longer in upHeros.
            foreach (HeroEquipStruct s in heroEquipPairs.Values.ToArray())
            {
                if (s.equipBagUid == uid)
                {
                    return GetHeroUpModelByUID(s.heroUpUid);
                }
            }

            return null;
        }

        public HeroUpModel GetHeroUpModelByHeroBagModel(HeroBagModel heroBagModel)
        {
            // Lookup is by template id, so with several deployed copies of one hero the first in
            // allUpHeros order is returned, not necessarily this bag model's own deployment.
            return GetHeroUpModelByTID(heroBagModel.cfgData.id);
        }

        public HeroUpModel GetHeroUpModelByTID(int tid)
        {
            List<HeroUpModel> a = allUpHeros;
            for (int i = 0; i < a.Count; i++)
            {
                HeroUpModel model = a[i];
                if (model.bagData.cfgData.id != tid)
                {
                    continue;
                }

                return model;
            }

            return null;
        }

        public void RemoveEquipFromHero(string id)
        {
            // Keys are copied to an array so entries can be removed inside the loop without
            // invalidating the dictionary's enumerator. Every pairing with a matching heroEquipUid
            // is removed, not just the first.
            string[] strs = heroEquipPairs.Keys.ToArray();
            for (int i = 0; i < strs.Length; i++)
            {
                if (heroEquipPairs[strs[i]].heroEquipUid == id)
                {
                    heroEquipPairs.Remove(strs[i]);
                }
            }

            Mvc.Send(NC.Bag_Full);
        }

        /// <summary>
        /// 根据英雄的UID获取该英雄所有的装备信息
        /// </summary>
        /// <param name="uid">英雄的uid</param>
        public List<HeroEquipStruct> GetEquipInfoByHeroUid(string uid)
        {
            // Scans every pairing and keeps those owned by the given deployment uid. An unknown
            // uid gives an empty list.
            List<HeroEquipStruct> equipList = new List<HeroEquipStruct>();
            string[] strs = heroEquipPairs.Keys.ToArray();
            for (int i = 0; i < strs.Length; i++)
            {
                var equip = heroEquipPairs[strs[i]];
                if (equip.heroUpUid == uid)
                {
                    equipList.Add(equip);
                }
            }

            return equipList;
        }

        public int GetHeroQuality(HeroUpModel heroUpModel)
        {
            // Quality comes from the model's aptitude through the aptitude-range table in
            // GetHeroQuality(int).
            return GetHeroQuality(heroUpModel.GetAptitude());
        }

        public int GetHeroQuality(HeroBagModel heroBagModel)
        {
            return GetHeroQuality(heroBagModel.GetAptitude());
        }

        /// <summary>
        /// 根据洗练加成和转生等级 获得复合表中的加成
        /// </summary>
        /// <param name="rebirthLv">转生次数</param>
        /// <param name="washLv">洗练等级</param>
        public Dictionary<int, double> GetRebirthtionExtraAttr(int rebirthLv, int washLv)
        {
            // A missing table row gives an empty dictionary. Otherwise only fields greater than
            // zero are added, each under a fixed attribute key. For example, physical_atk_pro 0.05
            // with all other fields 0 yields a single entry {203: 0.05}.
            var bean = TableManagerExt.GetHeroPurifiAddData(rebirthLv, washLv);
            Dictionary<int, double> dic = new Dictionary<int, double>();
            if (bean == null)
            {
                return dic;
            }

            if (bean.physical_atk_pro > 0) { dic.Add(203, bean.physical_atk_pro); }
            if (bean.magic_atk_pro > 0) { dic.Add(207, bean.magic_atk_pro); }
            if (bean.physical_def_strpro > 0) { dic.Add(302, bean.physical_def_strpro); }
            if (bean.magic_def_strpro > 0) { dic.Add(303, bean.magic_def_strpro); }
            if (bean.life_pro > 0) { dic.Add(301, bean.life_pro); }

            return dic;
        }

        /// <summary>
        /// 根据英雄等级，觉醒等级 获得复合表中的加成
        /// </summary>
        /// <param name="heroTid">英雄TID</param>
        /// <param name="awakenLv">英雄觉醒等级</param>
        public Dictionary<int, double> GetAwakenExtraAttr(int heroTid, int awakenLv)
        {
            // This follows the same rule as GetRebirthtionExtraAttr: no row gives an empty
            // dictionary, and only positive fields are added. It also adds three extra fields.
            var bean = TableManagerExt.GetHeroQualityAddData(heroTid, awakenLv);
            Dictionary<int, double> dic = new Dictionary<int, double>();
            if (bean == null)
            {
                return dic;
            }
            if (bean.physical_atk_pro > 0) { dic.Add(203, bean.physical_atk_pro); }
            if (bean.magic_atk_pro > 0) { dic.Add(207, bean.magic_atk_pro); }
            if (bean.physical_def_strpro > 0) { dic.Add(302, bean.physical_def_strpro); }
            if (bean.magic_def_strpro > 0) { dic.Add(303, bean.magic_def_strpro); }
            if (bean.life_pro > 0) { dic.Add(301, bean.life_pro); }
            if (bean.crit > 0) { dic.Add(211, bean.crit); }
            if (bean.dodge > 0) { dic.Add(306, bean.dodge); }
            if (bean.atk_back > 0) { dic.Add(213, bean.atk_back); }
            return dic;
        }



        /// <summary>
        /// 获取英雄品质(如果是怪物需要resources提供的品质，如果是玩家则resources必须填写英雄表自己的品质)
        /// </summary>
        public int GetHeroQuality(int heroTID, bool isMonster)
        {
            // An unknown template returns 3. A monster's quality field is treated as an aptitude
            // and passed through the range table, while a player hero returns its color field
            // directly.
            var heroBean = TableManager.GetHeroData(heroTID);
            if (heroBean == null)
            {
                return 3;
            }

            if (isMonster)
            {
                return GetHeroQuality(heroBean.quality);
            }
            return heroBean.color;
        }


        public int GetHeroQuality(int aptitude)
        {
            // Aptitudes above 38 return 7 without reading the table. Otherwise the first
            // HeroGrowUp row whose inclusive [qualityMin, qualityMax] contains the aptitude
            // supplies the quality, and no matching row gives -1. For example, 40 gives 7, and 38
            // depends on the table.
            if (aptitude > 38)
            {
                return 7;
            }

            List<HeroGrowUpBean> list = TableManagerExt.GetHeroGrowUpTable().Values.ToArray().ToList();
            for (int i = 0; i < list.Count; i++)
            {
                var model = list[i];
                if (aptitude >= model.qualityMin && aptitude <= model.qualityMax)
                {
                    return model.quality;
                }
            }

            return -1;
        }

        public string GetJobName(int heroTID)
        {
            var heroBean = TableManager.GetHeroData(heroTID);
            if (heroBean == null)
            {
                return "???";
            }

            int job = heroBean.job;
            // Job 1 and job 2 have their own names. Every other job value, including 0, falls to
            // the default name.
            switch (job)
            {
                case 1:
                    return "战士";
                case 2:
                    return "坦克";
                default:
                    return "辅助";
            }
        }

        /// <summary>
        /// This passes the hero's template id into GetJobName(int), which reads the job from it.
        /// </summary>
        public string GetJobName(HeroUpModel heroUpModel)
        {
            return GetJobName(heroUpModel.cfgData.id);
        }

        public string GetJobName(HeroBagModel heroBagModel)
        {
            return GetJobName(heroBagModel.cfgData.id);
        }

        public double GetSpeedCode(int speed, CombatvalueHeroBean combatvalueHero)
        {
            // Bands are half-open [min, max), and the first match in list order wins. For example,
            // with bands [0,100) and [100,200), speed 100 takes the second band's coe. A speed
            // outside every band uses 1.
            for (int i = 0; i < combatvalueHero.speed_coe.Count; i++)
            {
                var model = combatvalueHero.speed_coe[i];
                if (speed >= model.min && speed < model.max)
                {
                    return model.coe;
                }
            }

            return 1;
        }

        public int GetFightPower(int speed, int hp, int atk, int mAtk, int dc, int mdc, int damageType,
            double neglectAdc, double neglectMdc, double criticalRate, double resistCriticalOdds,
            double criticalMultiple, double counterOdds, double hitRate, double dodge, double suckBlood,
            double harmMinus, double angerReply, double cureEffect, double harmRebound)
        {
            // All coefficients come from row 1 of the combat value table. When that row is
            // missing, the fight power is 0.
            CombatvalueHeroBean combatvalueHeroBean = TableManager.GetCombatvalueHeroData(1); //测战力公共表
            if (combatvalueHeroBean == null)
            {
                return 0;
            }

            double fightPower = 0;

            double speedCode = GetSpeedCode(speed, combatvalueHeroBean);

            // damageType 1 uses physical attack and 2 uses magic attack as the attack base. Any
            // other type leaves xiAtk at 0, so every attack-scaled term below adds nothing and
            // only the speed, hp and defence terms count.
            int xiAtk = 0;
            if (damageType == 1)
            {
                xiAtk = atk;
                fightPower += atk * combatvalueHeroBean.atk_phy_coe;
                fightPower += atk * neglectAdc * combatvalueHeroBean.ign_phydef_core;
            }
            else if (damageType == 2)
            {
                xiAtk = mAtk;
                fightPower += mAtk * combatvalueHeroBean.atk_mag_coe;
                fightPower += mAtk * neglectMdc * combatvalueHeroBean.ign_magdef_core;
            }


            fightPower += speed * speedCode;
            fightPower += xiAtk * criticalRate * combatvalueHeroBean.crit_coe;
            fightPower += hp * resistCriticalOdds * combatvalueHeroBean.crit_res_coe;
            // The term is measured above a 1.5 crit multiple, and the hit term below is measured
            // above a hit rate of 1. Values under those baselines make their terms negative.
            fightPower += xiAtk * (criticalMultiple - 1.5) * combatvalueHeroBean.atk_mul_coe;
            fightPower += xiAtk * counterOdds * combatvalueHeroBean.atk_back_coe;
            fightPower += xiAtk * (hitRate - 1) * combatvalueHeroBean.hit_coe;
            fightPower += xiAtk * dodge * combatvalueHeroBean.dodge_coe;
            fightPower += xiAtk * suckBlood * combatvalueHeroBean.suck_core;
            fightPower += hp * harmMinus * combatvalueHeroBean.hurt_dec_core;
            fightPower += xiAtk * angerReply * combatvalueHeroBean.angry_rec_core;
            fightPower += hp * cureEffect * combatvalueHeroBean.hp_rec_core;
            fightPower += hp * harmRebound * combatvalueHeroBean.hurt_back_core;

            fightPower += hp * combatvalueHeroBean.life_coe;
            fightPower += dc * combatvalueHeroBean.def_phy_coe;
            fightPower += mdc * combatvalueHeroBean.def_mag_coe;

            // Math.Round uses banker's rounding by default, so a total of 2.5 becomes 2 and 3.5
            // becomes 4.
            return (int) Math.Round(fightPower);
        }

        public int GetMonsterHp(int heroTid)
        {
            var data = TableManager.GetHeroData(heroTid);
            // The template is dereferenced without a null check, so it must exist in the Hero
            // table. For example, life 1000, quality 4, stamina 50 and lv 11 give 1000 + 200 +
            // 200/2.1 ≈ 1295.24, which the cast truncates to 1295.
            return (int) (data.life + 1f * data.quality * data.stamina +
                          data.quality * 5 * (data.lv - 1) / 2.1f);
        }

        public int GetMonsterFightPower(int heroTid)
        {
            double fightPower = 0;
            var data = TableManager.GetHeroData(heroTid);
            if (data == null)
            {
                return (int) fightPower;
            }

            // A missing template gives 0. Otherwise the monster's table stats are passed in, with
            // zeros for the two defence-ignore rates, suckBlood, harmMinus, angerReply, cureEffect
            // and harmRebound, so those terms add nothing.
            return GetFightPower(data.speed, data.life, data.physical_atk, data.magic_atk,
                data.physical_def,
                data.magic_def, data.damageType, 0, 0, data.crit, data.crit_res, data.crit_mul,
                data.atk_back, data.hit, data.dodge, 0, 0, 0, 0, 0);
        }


        public Dictionary<int, double> GetBattleAttrs(FightAttributeStruct battleAttrs)
        {
            // The rate fields arrive as strings and go through double.Parse. That uses the current
            // culture and throws FormatException on empty or malformed text, so every field must
            // hold a parsable number.
            Dictionary<int, double> dict = new Dictionary<int, double>()
            {
                {(int) ExAttributeName.Hp, battleAttrs.hp},
                {(int) ExAttributeName.PhysicalAtk, battleAttrs.atk},
                {(int) ExAttributeName.MagicAtk, battleAttrs.magicAtk},
                {(int) ExAttributeName.PhysicalDef, battleAttrs.dc},
                {(int) ExAttributeName.MagicDef, battleAttrs.mdc},
                {(int) ExAttributeName.Speed, battleAttrs.speed},
                {(int) ExAttributeName.CritOdds, double.Parse(battleAttrs.criticalRate)},
                {(int) ExAttributeName.CritResistOdds, double.Parse(battleAttrs.resistCriticalOdds)},
                {(int) ExAttributeName.CritMulti, double.Parse(battleAttrs.criticalMultiple)},
                {(int) ExAttributeName.FightBackOdds, double.Parse(battleAttrs.counterOdds)},
                {(int) ExAttributeName.Hit, double.Parse(battleAttrs.hitRate)},
                {(int) ExAttributeName.Dodge, double.Parse(battleAttrs.dodge)},
                {(int) ExAttributeName.SuckBlood, double.Parse(battleAttrs.suckBlood)},
                {(int) ExAttributeName.HarmMinus, double.Parse(battleAttrs.harmMinus)},
                {(int) ExAttributeName.NeglectAdc, double.Parse(battleAttrs.neglectAdc)},
                {(int) ExAttributeName.NeglectMdc, double.Parse(battleAttrs.neglectMdc)},
            };

            return dict;
        }

        public List<HeroBagModel> GetTheKindOfHero(HeroUpModel heroUpModel)
        {
            List<HeroBagModel> list = new List<HeroBagModel>();
            // Other bag copies of the same template are collected. Only this deployment's own bag
            // entry is skipped by network id, so copies that are deployed elsewhere are still
            // included.
            var allBag = DB.HeroDB.GetBagList();
            for (int i = 0; i < allBag.Count; i++)
            {
                var model = allBag[i];
                if (model.netData.id == heroUpModel.bagData.netData.id)
                {
                    continue;
                }

                if (model.cfgData.id == heroUpModel.cfgData.id)
                {
                    list.Add(model);
                }
            }

            return list;
        }
        /// <summary>
        /// 获取技能描述信息
        /// </summary>
        public string GetSkillTip(HeroUpModel heroUpModel)
        {
            // The awaken row is found by hero template and awaken level. A missing row gives "???"
            // instead of a lookup on activateSkillId.
            var heroQualityAddBean = TableManagerExt.GetHeroQualityAddData(heroUpModel.netData.heroId, heroUpModel.netData.awakenLv);
            if (heroQualityAddBean==null)
            {
                return "???";
            }
            return GetSkillTip(heroQualityAddBean.activateSkillId);
        }
        /// <summary>
        ///  获取技能描述信息
        /// </summary>
        public string GetSkillTip(int skillTid)
        {
            var skillBean=TableManager.GetSkillData(skillTid);
            if (skillBean==null)
            {
                return "???";
            }
            return GetDecodeSkillTip(skillBean.skill_tips);
        }

        /// <summary>
        /// 解析技能描述信息
        /// </summary>
        public string GetDecodeSkillTip(string content)
        {
            // Matches are collected once from the untouched text. Each pass then formats the
            // skill_val of the i-th collected sub-skill id as a whole-number percent and replaces
            // a single placeholder, searching from character index i. For example, 0.25 formats as
            // 25% under an en-US culture.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("\\{(\\d+)-skill_val-%\\}");
            string tip = content;
            System.Text.RegularExpressions.MatchCollection mc = r.Matches(tip);
            for (int i = 0; i < mc.Count; i++)
            {
                SkillSubBean bean = TableManager.GetSkillSubData(int.Parse(mc[i].Groups[1].Value));
                tip = r.Replace(tip, string.Format("{0:P0}", bean.skill_val), 1, i);
            }
            // The second pattern runs on the text the first pass produced and fills next_result
            // placeholders the same way.
            System.Text.RegularExpressions.Regex r1 = new System.Text.RegularExpressions.Regex("\\{(\\d+)-next_result-%\\}");
            System.Text.RegularExpressions.MatchCollection mc1 = r1.Matches(tip);
            for (int i = 0; i < mc1.Count; i++)
            {
                SkillSubBean bean = TableManager.GetSkillSubData(int.Parse(mc1[i].Groups[1].Value));
                tip = r1.Replace(tip, string.Format("{0:P0}", bean.next_result), 1, i);
            }
            return tip;
        }

        /// <summary>
        /// 获取下一个满足条件的羁绊数据
        /// </summary>
        public HeroRelationBean GetNextFetterModel(HeroRelationBean currentData)
        {
            int nextId = -1;
            if (currentData != null)
            {
                int count = 0;
                int minLv = 9999;
                // This counts how many of the bond's heroes are deployed and tracks the lowest
                // awaken level among them. For example, heroes at awaken 3 and 5 give minLv 3, and
                // the table is then searched for a row of the same type with value2 equal to 3.
                for (int i = 0; i < currentData.hero.Count; i++)
                {
                    if (DB.HeroDB.GetHeroUpModelByTID(currentData.hero[i]) == null)
                    {
                        continue;
                    }
                    count++;
                    if (DB.HeroDB.GetHeroUpModelByTID(currentData.hero[i]).netData.awakenLv < minLv)
                    {

                        minLv = DB.HeroDB.GetHeroUpModelByTID(currentData.hero[i]).netData.awakenLv;
                    }
                }
                // The table is consulted only when every hero in the bond is deployed. An empty
                // hero list passes this test with minLv still 9999. Otherwise the result is null.
                if (count >= currentData.hero.Count)
                {
                    var table = TableManager.GetTable<HeroRelationBean>("HeroRelation");
                    var keys = table.Keys.ToList();
                    // Rows are scanned in key order and the first value2 match wins. A level-0 row
                    // of the same type is the result only when no value2 match is found.
                    for (int i = 0; i < keys.Count; i++)
                    {
                        if (table[keys[i]].type == currentData.type)
                        {
                            
                            if (table[keys[i]].level == 0 && nextId == -1)
                            {
                                nextId = table[keys[i]].id;
                                continue;
                            }

                            if (table[keys[i]].value2 == minLv)
                            {
                                nextId = table[keys[i]].id;
                                break;
                            }
                        }
                    }
                }
            }

            if (nextId == -1)
            {
                return null;
            }

            return TableManager.GetHeroRelationData(nextId);
        }
        /// <summary>
        /// 是否可激活
        /// 0-不可激活
        /// 1-可激活
        /// </summary>
        public int IsCanActivate(HeroRelationBean currentData)
        {
            // A level-0 bond is never activatable here, and neither is one whose next row cannot
            // be found.
            if (currentData.level==0)
            {
                return 0;
            }
            HeroRelationBean nextModel = GetNextFetterModel(currentData);
            if (nextModel==null)
            {
                return 0;
            }

            // At the same level, the bond is activatable only when its id is not yet in
            // fetterIdList. A higher next level is always activatable, for example current level 2
            // with next level 3. A lower next level never is.
            if (nextModel.level == currentData.level)
            {
                if (!fetterIdList.Contains(currentData.id))
                {
                    return 1;
                }

                return 0;
            }
            else if (nextModel.level < currentData.level)
            {
                return 0;
            }
            else if (nextModel.level > currentData.level)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// 设置英雄羁绊界面小红点
        /// </summary>
        public void SetHeroFetterRed()
        {
            bool isRed = false;
            // With no bond models, no message is sent at all, so whatever red-dot state was last
            // published stays in place.
            if (heroFetterDic.Count == 0)
            {
                return;
            }

            var keyList = heroFetterDic.Keys.ToList();
            for (int i = 0; i < keyList.Count; i++)
            {
                if (heroFetterDic[keyList[i]].isCanActivate == 1)
                {
                    isRed = true;
                    break;
                }
            }
            
            Mvc.Send(NC.HeroFetter_Red,isRed);
        }
        /// <summary>
        /// 添加满足条件的中转表ID
        /// </summary>
        public void AddHeroFetterId(int id)
        {
            // An unknown relation id is logged and ignored.
            var data = TableManager.GetHeroRelationData(id);
            if (data == null)
            {
                GameLog.CaoInfo1("找不到配置");
                return;
            }
            bool isHave = false;
            // Every stored id of the same bond type is overwritten with the new id. Only when no
            // entry of that type exists is the id appended, so repeated calls for one type do not
            // grow the list.
            for (int i = 0; i < fetterIdList.Count; i++)
            {
                if (TableManager.GetHeroRelationData(fetterIdList[i]).type == data.type)
                {
                    isHave = true;
                    GameLog.CaoInfo1("被改之前的id：" + fetterIdList[i]);
                    fetterIdList[i] = id;
                    GameLog.CaoInfo1("改之后的id：" + fetterIdList[i]);
                }
            }

            if (!isHave)
            {
                fetterIdList.Add(id);
                GameLog.CaoInfo1("加入列表的id：" + id);
            }
        }
        /// <summary>
        /// 设置羁绊数据
        /// </summary>
        public void SetHeroFetterData()
        {
            // This needs both bond lists and at least one deployed hero. GetUpList() builds a new
            // list here only so its count can be checked.
            if (fetterAttrList!=null
                &&fetterIdList!=null
                &&GetUpList().Count!=0)
            {
                var table = TableManager.GetTable<HeroRelationBean>("HeroRelation");
                var keys = table.Keys.ToList();
                var activateList=new List<HeroRelationBean>();
                for (int i = 0; i < fetterIdList.Count; i++)
                {
                    var activateData = TableManager.GetHeroRelationData(fetterIdList[i]);
                    if (activateData != null)
                    {
                        activateList.Add(activateData);
                    }
                }

                // For each type not yet in the dictionary, the first table row in key order
                // becomes its model, and later rows of that type are skipped. Types already
                // present keep their current model in this pass.
                for (int i = 0; i < keys.Count; i++)
                {
                    if (!heroFetterDic.ContainsKey(table[keys[i]].type))
                    {
                        HeroFetterModel model = new HeroFetterModel();
                        model.currentData = table[keys[i]];
                        model.isCanActivate = IsCanActivate(table[keys[i]]);
                        model.isActivate = 0;
                        heroFetterDic.Add(table[keys[i]].type, model);
                    }
                }

                // Activated ids then overwrite their type's entry, recomputing both flags against
                // the heroes deployed at this moment.
                for (int i = 0; i < activateList.Count; i++)
                {
                    if (heroFetterDic.ContainsKey(activateList[i].type))
                    {
                        HeroFetterModel model = new HeroFetterModel();
                        model.currentData = activateList[i];
                        model.isCanActivate = IsCanActivate(activateList[i]);
                        model.isActivate = IsActivate(activateList[i])?1:0;
                        heroFetterDic[activateList[i].type] = model;
                    }
                }
                // The red dot is published only after both passes, so it reflects the activated
                // entries too.
                SetHeroFetterRed();
            }
            else
            {
                GameLog.CaoInfo1("数据不全");
            }
            
        }
        /// <summary>
        /// 重置羁绊数据
        /// </summary>
        public void UpdataHeroFetterData()
        {
            if (heroFetterDic.Count==0)
            {
                return;
            }

            // Each type keeps its currentData but gets a new model object with both flags
            // recomputed. References to the old models held elsewhere do not see the update, and
            // the red dot is not republished here.
            var keyList = heroFetterDic.Keys.ToList();
            for (int i = 0; i < keyList.Count; i++)
            {
                HeroFetterModel model = new HeroFetterModel();
                model.currentData = heroFetterDic[keyList[i]].currentData;
                model.isCanActivate = IsCanActivate(heroFetterDic[keyList[i]].currentData);
                model.isActivate =IsActivate(heroFetterDic[keyList[i]].currentData)?1:0;
                heroFetterDic[keyList[i]] = model;
            }
        }

        public bool IsHaveHeroByTid(int tid)
        {
            // The search covers the whole bag, deployed copies included, and stops at the first
            // template match.
            var list = allBagHeros;
            bool isHave = false;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].cfgData.id == tid)
                {
                    isHave = true;
                    break;
                }
            }

            return isHave;
        }

        bool IsActivate(HeroRelationBean currentData)
        {
            // Any bond above level 1 counts as active without checking the list. Levels 0 and 1
            // count only when their id is in fetterIdList.
            if (currentData.level>1)
            {
                return true;
            }
            if (fetterIdList.Contains(currentData.id))
            {
                return true;
            }

            return false;
        }
    }
}
