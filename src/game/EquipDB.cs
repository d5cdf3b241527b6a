/*
 * Keeps the player's equipment inventory: server records (EquipBagStruct) wrapped in EquipModel
 * and split into wings (config position 7) and other equipment. Each group has a uid dictionary
 * and a list, and combined all-items collections mirror both. AddEquipRange sends each incoming
 * item to AddEquip or AddWing, and the delete methods remove an item from its group and from the
 * combined collections together. Query methods filter these lists by identification, lock,
 * enhancement and whether DB.HeroDB reports a hero wearing the item. GetMostPowerFreeEquipOfPart
 * uses those queries to pick a better unworn piece for a hero's slot. The rest turns attribute
 * lists and table coefficients into "id,type" keyed dictionaries and a combat-power number.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using com.fentavan.mvc.model;
using System;
using game.tab;
using game.model;
using game.proto;
using System.Linq;
using Script.game.constant;
using XLua;

///EquipDB
namespace game
{
	/// <summary>
	/// XLua's Hotfix attribute marks the class so its methods can be patched from Lua at run time.
	/// </summary>
	[Hotfix] // 必要
	public class EquipDB : BaseModel
	{
		#region V_Init			
		///<summary>
		/// 装备字典
		///</summary>		
		private Dictionary<string, EquipModel> allEquipDic;
		///<summary>
		/// 装备字典
		///</summary>		
		private Dictionary<string, EquipModel> wingDic;
		///<summary>
		/// 装备字典
		///</summary>		
		private Dictionary<string, EquipModel> equipDic;
		///<summary>
		/// 装备列表
		///</summary>		
		private List<EquipModel> allEquipList;
		///<summary>
		/// 装备列表
		///</summary>		
		private List<EquipModel> equipList;
		///<summary>
		/// 装备列表
		///</summary>		
		private List<EquipModel> wingList;
		///<summary>
		/// 未装备的装备列表
		///</summary>		
		private List<EquipModel> noWearEquipList;
		///<summary>
		/// 未装备的装备列表
		///</summary>		
		private List<EquipModel> noWearWingList;
		///<summary>
		/// 一个人有多少
		///</summary>		
		public int equipAmount;
		///<summary>
		/// 一个人有多少
		///</summary>		
		public int wingsAmount;
		#endregion
		#region C_EquipDB
		public EquipDB()
		{
			// Every collection is created once here, and Clear only empties them, so the
			// dictionaries and lists keep the same instances for the object's whole life.
			allEquipDic = new Dictionary<string, EquipModel>();
            // Wings are items whose config position is 7. They live in wingDic and wingList, and
            // non-wing items live in equipDic and equipList.
            wingDic = new Dictionary<string, EquipModel>();
            equipDic = new Dictionary<string, EquipModel>();
            // Each item in equipDic or wingDic is also held in allEquipDic and allEquipList. The
            // add and delete methods update the group and combined collections in the same call to
            // keep them matched.
            allEquipList = new List<EquipModel>();
            equipList = new List<EquipModel>();
            wingList = new List<EquipModel>();
            // noWearEquipList and noWearWingList are reused result buffers. GetNoWearEquipList and
            // GetNoWearWingList clear and refill them on each call, so a list a caller got earlier
            // changes under it.
            noWearEquipList = new List<EquipModel>();
            noWearWingList = new List<EquipModel>();
        }
		#endregion

		#region M_Clear		
		/// <summary>
		/// Clear
		/// </summary>
		public override void Clear()
		{
			// The base model is reset first. Then every inventory collection is emptied and both
			// counters return to zero, leaving the object ready to load again.
			base.Clear();
			allEquipDic.Clear();
			wingDic.Clear();
			equipDic.Clear();
			allEquipList.Clear();
			equipList.Clear();
			wingList.Clear();
			noWearEquipList.Clear();
			noWearWingList.Clear();
			equipAmount = 0;
			wingsAmount = 0;
		}
		#endregion
		#region M_GetAllEquipList		
		/// <summary>
		/// GetAllEquipList
		/// </summary>
		public List<EquipModel> GetAllEquipList(Comparison<EquipModel> comparer = null)
		{
			// With a comparer the stored list itself is sorted in place, so that order stays for
			// every later caller. Without one the current order is returned unchanged.
			if (comparer != null)
			{
				allEquipList.Sort(comparer);
			}
			// The internal list is returned, not a copy, so changes a caller makes alter this
			// model's state.
			return allEquipList;
		}
		#endregion		
		#region M_GetEquipList		
		/// <summary>
		/// GetEquipList
		/// </summary>
		public List<EquipModel> GetEquipList(Comparison<EquipModel> comparer = null)
		{
			if (comparer != null)
			{
                // Sorting happens in place on the stored non-wing list, and the new order stays
                // for later callers.
                equipList.Sort(comparer);
			}
			return equipList;
		}
		#endregion				
		#region M_IsHaveBetterWing		
		/// <summary>
		/// IsHaveBetterWing
		/// </summary>
		/// <remarks>
		/// 判断翅膀是否有更好的 
		/// </remarks>
		public bool IsHaveBetterWing(HeroUpModel heroUpModel, string uid)
		{
			// The uid is looked up in the combined dictionary. The answer is true only when that
			// item sits in the wing position and GetMostPowerFreeEquipOfPart finds an unworn wing
			// better than the one the hero wears there.
			EquipModel current = GetEquipModelByUid(uid);
			if (current.GetPos() != 7)
			{
				return false;
			}
			return GetMostPowerFreeEquipOfPart(heroUpModel, current.GetPos()) != null;
		}
		#endregion		
		#region M_GetWingList		
		/// <summary>
		/// GetWingList
		/// </summary>
		public List<EquipModel> GetWingList(Comparison<EquipModel> comparer = null)
		{
			if (comparer != null)
			{
                // Sorts the stored wing list in place, and the order stays for later callers.
                wingList.Sort(comparer);
            }
            return wingList;
        }
        #endregion
        #region M_AddEquipRange		
        /// <summary>
        /// AddEquipRange
        /// </summary>
        /// <remarks>
        /// 添加装备 请求协议为上行协议
        /// </remarks>
        public void AddEquipRange(List<EquipBagStruct> list)
		{
			// Each record in the batch becomes a new EquipModel, goes to AddEquip or AddWing by
			// its config position, and is passed to BagDB.SetBagPointData.
			GameLog.WenDebug("收到批量装备");
			BagDB bagDb = DB.BagDB;
			for (int i = 0; i < list.Count; i++)
			{
				EquipModel equipModel = new EquipModel(list[i]);			
				// The config position alone decides the group: position 7 goes to the wing
				// collections, every other position goes to the equipment collections.
				if (equipModel.equipConfig.pos != 7)
				{
					AddEquip(equipModel);
				}
				else
				{
					AddWing(equipModel);
				}
				bagDb.SetBagPointData(equipModel);
				GameLog.WenDebug("equipModule装备: " + equipModel.severData.id);
			}
			// Bag_Full goes out once, after the whole batch is stored, so listeners see every new
			// item. The message is also sent when the list is empty.
			Mvc.Send(NC.Bag_Full);
		}
		#endregion
		#region M_DelWing		
		/// <summary>
		/// An unknown uid returns at once. Otherwise the wing is removed from the wing dictionary
		/// and list and from the combined dictionary and list, keeping the four in step.
		/// </summary>
		public void DelWing(string uid)
		{
			if (!wingDic.ContainsKey(uid))
			{
				return;
			}
			EquipModel item = wingDic[uid];
			wingDic.Remove(uid);
			wingList.Remove(item);
			allEquipDic.Remove(uid);
			allEquipList.Remove(item);
		}
		#endregion		
		#region M_AddWing		
		/// <summary>
		/// A null model or one with no server data is ignored. An existing wing with the same uid
		/// is removed first, so re-adding an item replaces it rather than adding a duplicate in
		/// wingList.
		/// </summary>
		public void AddWing(EquipModel target)
		{
			if (target == null || target.severData == null)
			{
				return;
			}
			string id = target.severData.id;
			if (wingDic.ContainsKey(id))
			{
				DelWing(id);
			}
			wingDic.Add(id, target);
			wingList.Add(target);
			allEquipDic.Add(id, target);
			allEquipList.Add(target);
		}
		#endregion		
		#region M_DelEquip		
		/// <summary>
		/// DelEquip
		/// </summary>
		/// <remarks>
		/// 删除装备
		/// </remarks>
		public void DelEquip(string uid)
		{
			if (!equipDic.ContainsKey(uid))
			{
				return;
			}
			EquipModel item = equipDic[uid];
			equipDic.Remove(uid);
			equipList.Remove(item);
			allEquipDic.Remove(uid);
			allEquipList.Remove(item);
		}
		#endregion	
		#region M_AddEquip		
		/// <summary>
		/// AddEquip
		/// </summary>
		/// <remarks>
		/// 添加装备
		/// </remarks>
		public void AddEquip(EquipModel target)
		{
			if (target == null || target.severData == null)
			{
				return;
			}
			string id = target.severData.id;
			if (equipDic.ContainsKey(id))
			{
				DelEquip(id);
			}
			equipDic.Add(id, target);
			equipList.Add(target);
			allEquipDic.Add(id, target);
			allEquipList.Add(target);
		}
		#endregion		
		#region M_GetNoWearWingList		
		/// <summary>
		/// GetNoWearWingList
		/// </summary>
		/// <remarks>
		/// 返回还没装备的翅膀 
		/// </remarks>
		public List<EquipModel> GetNoWearWingList()
		{
			// This parameterless overload is the one C# picks for a bare GetNoWearWingList() call,
			// since it needs no optional arguments. It refills the shared noWearWingList buffer
			// with wings that no hero wears, in wingList's current order.
			List<EquipModel> list = GetWingList();
			noWearWingList.Clear();
			for (int i = 0; i < list.Count; i++)
			{
				EquipModel equipModel = list[i];
				if (DB.HeroDB.GetHeroByEquipUID(equipModel.severData.id) == null)
				{					
						noWearWingList.Add(equipModel);
				}
			}
			return noWearWingList;
		}
		#endregion			
		#region M_GetEquipListByType		
		/// <summary>
		/// GetEquipListByType
		/// </summary>
		/// <remarks>
		/// 通过类型，uid 返回装备列表 
		/// </remarks>
		public List<EquipModel> GetEquipListByType(int type, string uid, Comparison<EquipModel> comparer = null)
		{
			// The candidates are identified non-wing items, worn ones included. Only those whose
			// config position equals type are kept, and the item whose uid was passed is left out,
			// so the list shows alternatives to that piece. The comparer sorts before the filter,
			// and the filter keeps that order.
			List<EquipModel> list = GetIsIdentifyList(comparer);
			GameLog.WenDebug("返回长度：" + list.Count);
			List<EquipModel> list2 = new List<EquipModel>();
			for (int i = 0; i < list.Count; i++)
			{
				EquipModel item = list[i];
				if (item.equipConfig.pos == type && item.severData.id != uid)
				{
					list2.Add(item);
				}
			}
			return list2;
		}
		#endregion		
		#region M_GetEquipModelByUid		
		/// <summary>
		/// GetEquipModelByUid
		/// </summary>
		/// <remarks>
		/// 根据uid 获取装备数据模型
		/// </remarks>
		public EquipModel GetEquipModelByUid(string id)
		{
			// Searches the combined dictionary, so wings and other equipment both resolve. An
			// unknown uid gives null, not an exception.
			if (allEquipDic.ContainsKey(id))
			{
				return allEquipDic[id];
			}
			return null;
		}
		#endregion		
		#region M_DelEquipOrWing		
		public void DelEquipOrWing(string uid)
		{
			// The uid may belong to either group. Each delete is a no-op when the uid is absent,
			// so calling both removes the item wherever it is, and Bag_Full is sent even if
			// nothing was removed.
			DelEquip(uid);
			DelWing(uid);
			Mvc.Send(NC.Bag_Full);
		}
		#endregion		
		#region M_GetEquipAmountByTid		
		/// <summary>
		/// GetEquipAmountByTid
		/// </summary>
		/// <remarks>
		/// 根据装备的配置id，获取该装备的数量
		/// </remarks>
		public int GetEquipAmountByTid(int tid)
		{
			// Counts only non-wing items whose config id equals tid. Worn and unworn copies both
			// count, and wings never do.
			List<EquipModel> list = GetEquipList();
			int num = 0;
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].equipConfig.id == tid)
				{
					num++;
				}
			}
			return num;
		}
		#endregion		
		#region M_GetNoIdentifyList		
		/// <summary>
		/// GetNoIdentifyList
		/// </summary>
		/// <remarks>
		/// 返回未鉴定的装备 
		/// </remarks>
		public List<EquipModel> GetNoIdentifyList(Comparison<EquipModel> comparer = null)
		{
			List<EquipModel> list = GetEquipList();
			List<EquipModel> list2 = new List<EquipModel>();
			for (int i = 0; i < list.Count; i++)
			{
				EquipModel equipModel = list[i];
				// authenticate 0 marks an unidentified item here. A fresh list is built each call,
				// so sorting it leaves equipList untouched.
				if (equipModel.severData.authenticate == 0)
				{
					list2.Add(equipModel);
				}
			}
			if (comparer != null)
			{
				list2.Sort(comparer);
			}
			return list2;
		}
		#endregion
		#region M_GetNoIdentifyHihgtTypeList		
		/// <summary>
		/// GetNoIdentifyHihgtTypeList
		/// </summary>
		/// <remarks>
		/// 返回装备和翅膀的可交易的类型,且没有装备的装备
		/// </remarks>
		public List<EquipModel> GetNoIdentifyHihgtTypeList(Comparison<EquipModel> comparer = null)
		{
			List<EquipModel> list = GetAllEquipList();
			List<EquipModel> list2 = new List<EquipModel>();
			for (int i = 0; i < list.Count; i++)
			{
				EquipModel equipModel = list[i];
				EquipBagStruct severData = equipModel.severData;
				// Non-wing items qualify only when their item config has auction 1, no hero wears
				// them, and their equipLv, equipStar and equipStarLv are all zero. Wings qualify
				// as soon as they are unworn.
				if (equipModel.GetPos() != 7)
				{
					if (equipModel.itemConfig.auction == 1 && DB.HeroDB.GetHeroByEquipUID(severData.id) == null && severData.equipLv == 0 && severData.equipStar == 0 && severData.equipStarLv == 0)
					{
						list2.Add(equipModel);
					}
				}
				else if (DB.HeroDB.GetHeroByEquipUID(severData.id) == null)
				{
					list2.Add(equipModel);
				}
			}
			if (comparer != null)
			{
				list2.Sort(comparer);
			}
			return list2;
		}
		#endregion		
		#region M_GetHaveIdentifyList		
		/// <summary>
		/// GetHaveIdentifyList
		/// </summary>
		/// <remarks>
		/// 返回已鉴定且没有装备的list 
		/// </remarks>
		public List<EquipModel> GetHaveIdentifyList(Comparison<EquipModel> comparer = null)
		{
			List<EquipModel> list = GetEquipList();
			List<EquipModel> list2 = new List<EquipModel>();
			for (int i = 0; i < list.Count; i++)
			{
				EquipModel equipModel = list[i];
				// Keeps identified items (authenticate 1) that no hero wears.
				// GetMostPowerFreeEquipOfPart draws its non-wing candidates from this list.
				if (equipModel.severData.authenticate == 1 && DB.HeroDB.GetHeroByEquipUID(equipModel.severData.id) == null)
				{
					list2.Add(equipModel);
				}
			}
			if (comparer != null)
			{
				list2.Sort(comparer);
			}
			return list2;
		}
		#endregion		
		#region M_GetIsIdentifyList		
		/// <summary>
		/// GetIsIdentifyList
		/// </summary>
		/// <remarks>
		/// 已鉴定领取,所有包括以装备在身上的
		/// </remarks>
		public List<EquipModel> GetIsIdentifyList(Comparison<EquipModel> comparer = null)
		{
			List<EquipModel> list = GetEquipList();
			List<EquipModel> list2 = new List<EquipModel>();
			for (int i = 0; i < list.Count; i++)
			{
				EquipModel equipModel = list[i];
				// Unlike GetHaveIdentifyList, worn items stay in. Only the identification flag is
				// checked.
				if (equipModel.severData.authenticate == 1)
				{
					list2.Add(equipModel);
				}
			}
			if (comparer != null)
			{
				list2.Sort(comparer);
			}
			return list2;
		}
		#endregion		
		#region M_GetAdvancNeedEquip		
		/// <summary>
		/// GetAdvancNeedEquip
		/// </summary>
		/// <remarks>
		/// 进阶所需的装备,已鉴定,没上锁,未强化,不是指定装备, 没有装备
		/// </remarks>
		public List<EquipModel> GetAdvancNeedEquip(string uid)
		{
			// The source is the whole non-wing list, and the identified check is made in the
			// filter below. An item qualifies when it is identified, unlocked, at equipLv 0, not
			// the item with the given uid, and unworn. Stars are not checked.
			List<EquipModel> isIdentifyList = GetEquipList();
			List<EquipModel> list = new List<EquipModel>();
			for (int i = 0; i < isIdentifyList.Count; i++)
			{
				EquipModel equipModel = isIdentifyList[i];
				if ((equipModel.severData.authenticate == 1 && equipModel.severData.haveLock == 0 && equipModel.severData.equipLv == 0 && (equipModel.severData.id != uid) && DB.HeroDB.GetHeroByEquipUID(equipModel.severData.id) == null))
				{
					list.Add(equipModel);
				}
			}
			return list;
		}
		#endregion		
		#region M_GethaveStrongEquipList		
		/// <summary>
		/// GethaveStrongEquipList
		/// </summary>
		/// <remarks>
		/// 强化过的,没装备的
		/// </remarks>
		public List<EquipModel> GethaveStrongEquipList(Comparison<EquipModel> comparer = null)
		{
			// Calling GetNoWearEquipList refills the shared noWearEquipList buffer as a side
			// effect. The list returned here is new and holds only the unworn items with equipLv,
			// equipStar or equipStarLv at 1 or more.
			List<EquipModel> noWearEquipList = GetNoWearEquipList();
			List<EquipModel> list = new List<EquipModel>();
			for (int i = 0; i < noWearEquipList.Count; i++)
			{
				EquipModel equipModel = noWearEquipList[i];
				EquipBagStruct severData = equipModel.severData;
				if (severData.equipLv >= 1 || severData.equipStar >= 1 || severData.equipStarLv >= 1)
				{
					list.Add(equipModel);
				}
			}
			if (comparer != null)
			{
				list.Sort(comparer);
			}
			GameLog.WenDebug("强化过的数量：" + list.Count);
			return list;
		}
		#endregion			
		#region M_WearEquipsIsFullLevel		
		/// <summary>
		/// WearEquipsIsFullLevel
		/// </summary>
		/// <remarks>
		/// 装备全部满级
		/// </remarks>
		public bool WearEquipsIsFullLevel(HeroUpModel heroUpModel)
		{
			// A hero with no equipment gives true, since the loop never runs. The first piece not
			// at normal max level stops the loop with false.
			List<EquipModel> equipsByHeroUID = GetEquipsByHeroUID(heroUpModel.netData.id);
			for (int i = 0; i < equipsByHeroUID.Count; i++)
			{
				if (!equipsByHeroUID[i].IsNormalMaxLevel())
				{
					return false;
				}
			}
			return true;
		}
		#endregion
		#region M_WearEquipsIsFullLevel		
		/// <summary>
		/// WearEquipsIsFullLevel
		/// </summary>
		/// <remarks>
		/// 装备全部满级
		/// </remarks>
		public bool WearEquipsIsFullLevel(string uid)
		{
			// Does the same full-level check as the overload above, but takes the hero uid
			// directly. An empty result also counts as all full.
			List<EquipModel> equipsByHeroUID = GetEquipsByHeroUID(uid);
			for (int i = 0; i < equipsByHeroUID.Count; i++)
			{
				if (!equipsByHeroUID[i].IsNormalMaxLevel())
				{
					return false;
				}
			}
			return true;
		}
		#endregion

		#region M_GetEquipsByHeroUID

		/// <summary>
		/// Goes through every hero–equipment pair in DB.HeroDB and appends the combined-dictionary
		/// lookup for each pair belonging to this hero. A caller may pass a container to fill; its
		/// existing items stay in front.
		/// </summary>
		public List<EquipModel> GetEquipsByHeroUID(HeroUpModel heroUpModel, List<EquipModel> container = null)
        {
            if (container == null)
            {
                container = new List<EquipModel>();
            }

            // Values.ToArray() copies the pairs into an array first, so the loop runs over a
            // snapshot rather than the live collection.
            foreach (HeroEquipStruct hero in DB.HeroDB.heroEquipPairs.Values.ToArray())
            {
                if (hero.heroUpUid == heroUpModel.netData.id)
                {
                    container.Add(GetEquipModelByUid(hero.equipBagUid));
                }
            }
            return container;
        }
        #endregion
        #region M_GetEquipsByHeroUID

        /// <summary>
        /// Pairs are matched by hero uid. Equipment uids with no model in this database are
        /// skipped, so the result holds only resolved models.
        /// </summary>
        public List<EquipModel> GetEquipsByHeroUID(string uid, List<EquipModel> container = null)
        {
            if (container == null)
            {
                container = new List<EquipModel>();
            }

            foreach (HeroEquipStruct hero in DB.HeroDB.heroEquipPairs.Values.ToArray())
            {
                if (hero.heroUpUid == uid)
                {
                    EquipModel equipModel = GetEquipModelByUid(hero.equipBagUid);
                    if (equipModel != null)
                    {
                        container.Add(equipModel);
                    }
                }
            }
            return container;
        }
        #endregion
        #region M_GetEquipByHeroUID
        /// <summary>
        /// Returns the first resolved item that is paired with this hero and whose config position
        /// equals partID, or null when the slot is empty.
        /// </summary>
        public EquipModel GetEquipByHeroUIDAndPartID(string uid,int partID)
        {
            foreach (HeroEquipStruct hero in DB.HeroDB.heroEquipPairs.Values.ToArray())
            {
                EquipModel temEquipModel = GetEquipModelByUid(hero.equipBagUid);

                if (temEquipModel != null && hero.heroUpUid == uid && temEquipModel.equipConfig.pos == partID)
                {
                    return temEquipModel;
                }
            }
            return null;
        }
        #endregion

        #region 

        /// <summary>
        /// Resolves the hero through DB.HeroDB, then asks whether GetMostPowerFreeEquipOfPart finds
        /// anything better for that slot.
        /// </summary>
        public bool HaveMorePowerFreeEquipOfPart(string uid, int partID)
        {
            return GetMostPowerFreeEquipOfPart(DB.HeroDB.GetHeroUpModelByUID(uid), partID) != null;
        }

        public bool HaveMorePowerFreeEquipOfPart(HeroUpModel heroUpModel, int partID)
        {
            return GetMostPowerFreeEquipOfPart(heroUpModel, partID) != null;
        }

        #endregion
        #region 

        /// <summary>
        /// The currently worn piece for the slot is the starting best. Candidates come from
        /// identified unworn items for normal slots and from unworn wings for position 7. Null
        /// means no better candidate exists: the bag list is empty, nothing passes the filters, or
        /// the worn piece stays best. With an empty slot, the first candidate that passes becomes
        /// the answer.
        /// </summary>
        public EquipModel GetMostPowerFreeEquipOfPart(HeroUpModel heroUpModel, int partID)
        {
            EquipModel equip = GetEquipByHeroUIDAndPartID(heroUpModel.netData.id, partID);
            List<EquipModel> listBag = null;
            if (partID != 7)
            {
                listBag = GetHaveIdentifyList();
            }
            else
            {
                listBag = GetNoWearWingList();
            }
            if (listBag.Count == 0)
            {
                return null;
            }
            EquipModel target = equip;
            if (partID != 7)
            {
                for (int i = 0; i < listBag.Count; i++)
                {
                    EquipModel targetEquip = listBag[i];
                    if (targetEquip.equipConfig == null)
                    {
                        continue;
                    }
                    if (targetEquip.equipConfig.pos != partID)
                    {
                        continue;
                    }
                    // Skips items whose required equip_level is above the hero's level. A hero at
                    // level 30 cannot take an item that needs level 35.
                    if (heroUpModel.netData.heroLv < targetEquip.equipConfig.equip_level)
                    {
                        continue;
                    }
                    // damageType 0 on the item fits any hero. Otherwise it must match the damage
                    // type in the hero's config.
                    if (targetEquip.equipConfig.damageType != 0 && heroUpModel.cfgData.damageType != targetEquip.equipConfig.damageType)
                    {
                        continue;
                    }
                    if (target == null)
                    {
                        target = targetEquip;
                        continue;
                    }
                    // A candidate replaces the current best only when IsMorePowerEquip finds it
                    // strictly better, so between equal items the one already held, worn or met
                    // first, is kept.
                    if (IsMorePowerEquip(target, targetEquip))
                    {
                        target = targetEquip;
                        continue;
                    }
                }
            }
            else
            {
                for (int i = 0; i < listBag.Count; i++)
                {
                    EquipModel targetEquip = listBag[i];
                    if (heroUpModel.netData.heroLv < targetEquip.equipConfig.equip_level)
                    {
                        continue;
                    }
                    if (target == null)
                    {
                        target = targetEquip;
                        continue;
                    }
                    // Wings are ranked only by GetQuality, after the same level check. Ties keep
                    // the earlier pick.
                    if (targetEquip.GetQuality() > target.GetQuality())
                    {
                        target = targetEquip;
                        continue;
                    }
                }
            }
            // A best that is still the worn piece means no upgrade. With nothing worn and no
            // candidate, both are null and null is returned too.
            if (equip == target)
            {
                return null;
            }
            return target;
        }

        /// <summary>
        /// Returns true when target beats current, checking in order: fightPower2, server quality,
        /// config equip_level, enhancement equipLv, then the first fixed attribute value. Each step
        /// moves on only on an exact tie. So two items at equal power where target has quality 4
        /// against 3 give true, and items equal on every step give false. The last step needs a
        /// non-empty fixedList on both.
        /// </summary>
        private bool IsMorePowerEquip(EquipModel current, EquipModel target)
        {
            if (target.fightPower2 > current.fightPower2)
            {
                return true;
            }
            if (target.fightPower2 == current.fightPower2)
            {
                if (target.severData.quality > current.severData.quality)
                {
                    return true;
                }
                if (target.severData.quality == current.severData.quality)
                {
                    if (target.equipConfig.equip_level > current.equipConfig.equip_level)
                    {
                        return true;
                    }
                    if (target.equipConfig.equip_level == current.equipConfig.equip_level)
                    {
                        if (target.severData.equipLv > current.severData.equipLv)
                        {
                            return true;
                        }
                        if (target.severData.equipLv == current.severData.equipLv && target.severData.fixedList[0].attributeValue > current.severData.fixedList[0].attributeValue)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        #region M_GetEquipsees

        /// <summary>
        /// Looks up the advance coefficient for the star count and the enhancement coefficient for
        /// the level from the equip table entry tid, then scales the base attributes with both.
        /// </summary>
        public Dictionary<string, double> GetNextStarAttrDic(int tid, List<EquipAttributeStruct> fixList, List<EquipAttributeStruct> baseList, int star, int lv)
        {
            double currentNextAdvaneCoe = GetCurrentNextAdvaneCoe(tid, star);
            double currentIntensifyCoe = GetCurrentIntensifyCoe(tid, lv);
            return GetAttrDicByCoe(fixList, baseList, currentIntensifyCoe, currentNextAdvaneCoe);
        }
        #endregion
        #region M_GetAttrDicByCoe

        /// <summary>
        /// Copies each attribute into a dictionary keyed "id,type" with its raw value. Two entries
        /// with the same id and type make Dictionary.Add throw.
        /// </summary>
        public Dictionary<string, double> SetAttrToDic(List<EquipAttributeStruct> fixList)
        {
            Dictionary<string, double> dictionary = new Dictionary<string, double>();
            for (int i = 0; i < fixList.Count; i++)
            {
                EquipAttributeStruct equipAttributeStruct = fixList[i];
                dictionary.Add(SetDicKey(equipAttributeStruct.attributeId, equipAttributeStruct.attributeType), equipAttributeStruct.attributeValue);
            }
            return dictionary;
        }

        /// <summary>
        /// Each base attribute becomes floor(v + v·intensify + v·advance) under its "id,type" key.
        /// For example, base 100 with intensify 0.2 and advance 0.15 gives 135. With both
        /// coefficients at their 0.0 defaults the value is just floored. A repeated id and type in
        /// baseList makes Add throw.
        /// </summary>
        public Dictionary<string, double> GetAttrDicByCoe(List<EquipAttributeStruct> fixList, List<EquipAttributeStruct> baseList, double intensifyCoe = 0.0, double advanceCoe = 0.0)
        {
            Dictionary<string, double> dictionary = new Dictionary<string, double>();
            for (int i = 0; i < baseList.Count; i++)
            {
                EquipAttributeStruct equipAttributeStruct = baseList[i];
                double attributeValue = equipAttributeStruct.attributeValue;
                double num = 0.0;
                num = attributeValue + attributeValue * intensifyCoe + attributeValue * advanceCoe;
                dictionary.Add(SetDicKey(equipAttributeStruct.attributeId, equipAttributeStruct.attributeType), Math.Floor(num));
            }
            return dictionary;
        }
        #endregion
        #region M_GetCurrentIntensifyCoe

        /// <summary>
        /// Level 0 or below means no enhancement and gives 0. Level n reads entry n-1 of
        /// IntensifyUp_coe, so level 3 reads index 2, and a level past the table's end goes out of
        /// range.
        /// </summary>
        public double GetCurrentIntensifyCoe(int tid, int lv)
        {
            EquipBean equipData = TableManager.GetEquipData(tid);
            if (lv <= 0)
            {
                return 0.0;
            }
            return equipData.IntensifyUp_coe[lv - 1];
        }
        #endregion
        #region M_GetCurrentNextAdvaneCoe

        /// <summary>
        /// A star count above the table length is held to the last entry: with 5 entries, star 7
        /// reads index 4. Star n from 1 to the length reads index n-1, and star 0 gives 0.
        /// </summary>
        public double GetCurrentNextAdvaneCoe(int tid, int star)
        {
            EquipBean equipData = TableManager.GetEquipData(tid);
            if (star > equipData.QualityUp_coe.Count)
            {
                return equipData.QualityUp_coe[equipData.QualityUp_coe.Count - 1];
            }
            if (star != 0)
            {
                return equipData.QualityUp_coe[star - 1];
            }
            return 0.0;
        }
        #endregion
        #region M_SetDicKey

        /// <summary>
        /// Builds the "id,type" key that the attribute dictionaries use, e.g. id 12 and type 1 give
        /// "12,1". GetDicKey and GetAttrType split it back.
        /// </summary>
        public string SetDicKey(int itemId, int type)
        {
            return itemId + "," + type;
        }
        #endregion

        /// <summary>
        /// Returns the number before the first comma, so "12,1" gives 12. A key with no comma gives
        /// 0, and a non-numeric part makes int.Parse throw.
        /// </summary>
        public int GetDicKey(string key)
        {
            int result = 0;
            if (key.IndexOf(",") != -1)
            {
                result = int.Parse(key.Split(',')[0]);
            }
            return result;
        }

        /// <summary>
        /// Returns the number after the first comma, so "12,1" gives 1. A key with no comma gives
        /// 0.
        /// </summary>
        public int GetAttrType(string key)
        {
            int result = 0;
            if (key.IndexOf(",") != -1)
            {
                result = int.Parse(key.Split(',')[1]);
            }
            return result;
        }

        #region M_GetNextAdvanceFightNum

        /// <summary>
        /// Combines GetNextStarAttrDic and GetEquipPowerNum: the attributes after star and level
        /// scaling, plus any extra addList attributes, are turned into one combat-power number.
        /// </summary>
        public double GetNextAdvanceFightNum(int tid, int star, int lv, List<EquipAttributeStruct> fixList, List<EquipAttributeStruct> baseList, List<EquipAttributeStruct> addList = null)
        {
            Dictionary<string, double> nextStarAttrDic = GetNextStarAttrDic(tid, fixList, baseList, star, lv);
            return GetEquipPowerNum(tid, nextStarAttrDic, addList);
        }
        #endregion
        #region M_GetEquipPowerNum

        public double GetEquipPowerNum(int tid, Dictionary<string, double> fixAttrDic, List<EquipAttributeStruct> addList)
        {
            // Reads the CombatvalueEquip table and the equip entry. The coefficient row used is
            // the one whose stage equals the equip's stage.
            Dictionary<int, CombatvalueEquipBean> table = TableManager.GetTable<CombatvalueEquipBean>("CombatvalueEquip");

            EquipBean equipData = TableManager.GetEquipData(tid);
            CombatvalueEquipBean combatvalueEquipBean = new CombatvalueEquipBean();
            // If several rows share the stage, the one visited last wins. If none match, the new
            // empty bean stays, with its default coefficients.
            foreach (CombatvalueEquipBean item in table.Values.ToArray())
            {
                if (item.stage == equipData.stage)
                {
                    combatvalueEquipBean = item;
                }
            }
            // Attributes are merged by id alone, so each id brings its summed value here once.
            Dictionary<int, double> dictionary = SetAllAttr(fixAttrDic, addList);
            double num = 0.0;
            // Each attribute id matching one of the EquipConst ids adds value × that coefficient
            // to the total. Ids with no matching branch add nothing. For example, 50 of an
            // attribute with coefficient 2 adds 100.
            foreach (KeyValuePair<int, double> item2 in dictionary.ToArray())
            {
                int key = item2.Key;
                double value = item2.Value;
                if(key == EquipConst.Blood_Id)
                {
                    num += value * combatvalueEquipBean.life_coe;
                }

                if (key == EquipConst.Atk_Id)
                {
                    num += value * combatvalueEquipBean.atk_phy_coe;
                }

                if (key == EquipConst.Dc_Id)
                {
                    num += value * combatvalueEquipBean.def_phy_coe;
                }

                if (key == EquipConst.MAtk_Id)
                {
                    num += value * combatvalueEquipBean.atk_mag_coe;
                }

                if (key == EquipConst.Mdc_Id)
                {
                    num += value * combatvalueEquipBean.def_mag_coe;
                }

                if (key == EquipConst.speed_Id)
                {
                    num += value * combatvalueEquipBean.speed_coe;
                }

                if (key == EquipConst.Blood_Bonus_Id)
                {
                    num += value * combatvalueEquipBean.hp_ex_core;
                }

                if (key == EquipConst.Atk_Bonus_Id)
                {
                    num += value * combatvalueEquipBean.atk_phy_ex_core;
                }

                if (key == EquipConst.MAtk_Bonus_Id)
                {
                    num += value * combatvalueEquipBean.atk_mag_ex_core;
                }

                if (key == EquipConst.Dc_Bonus_Id)
                {
                    num += value * combatvalueEquipBean.def_phy_ex_core;
                }

                if (key == EquipConst.Mdc_Bonus_Id)
                {
                    num += value * combatvalueEquipBean.def_mag_ex_core;
                }

                if (key == EquipConst.Critical_Id)
                {
                    num += value * combatvalueEquipBean.crit_coe;
                }

                if (key == EquipConst.Resist_Critical_Id)
                {
                    num += value * combatvalueEquipBean.crit_res_coe;
                }

                if (key == EquipConst.Critical_Multiple)
                {
                    num += value * combatvalueEquipBean.atk_mul_coe;
                }

                if (key == EquipConst.Counter_Id)
                {
                    num += value * combatvalueEquipBean.atk_back_coe;
                }

                if (key == EquipConst.Hit_Id)
                {
                    num += value * combatvalueEquipBean.hit_coe;
                }

                if (key == EquipConst.Dodge_Id)
                {
                    num += value * combatvalueEquipBean.dodge_coe;
                }

                if (key == EquipConst.Suck_Blood_Id)
                {
                    num += value * combatvalueEquipBean.suck_core;
                }

                if (key == EquipConst.Harm_Minus)
                {
                    num += value * combatvalueEquipBean.hurt_dec_core;
                }

                if (key == EquipConst.Anger_Reply)
                {
                    num += value * combatvalueEquipBean.angry_rec_core;
                }

                if (key == EquipConst.Cure_Effect)
                {
                    num += value * combatvalueEquipBean.hp_rec_core;
                }

                if (key == EquipConst.Neglect_Adc)
                {
                    num += value * combatvalueEquipBean.ign_phydef_core;
                }

                if (key == EquipConst.Neglect_Mdc)
                {
                    num += value * combatvalueEquipBean.ign_magdef_core;
                }

                if (key == EquipConst.Harm_Rebound)
                {
                    num += value * combatvalueEquipBean.hurt_back_core;
                }
            }
            // Math.Round with no mode uses round-half-to-even, so a total of 2.5 becomes 2 and 3.5
            // becomes 4.
            return Math.Round(num);
        }

        /// <summary>
        /// Adds values by attribute id, dropping the type part of the "id,type" key, then adds the
        /// extra list on top. For example, {"5,1":100, "5,2":30} plus an extra id 5 worth 20 gives
        /// {5:150}. A null extra list is treated as empty.
        /// </summary>
        public Dictionary<int, double> SetAllAttr(Dictionary<string, double> fixAttrDic, List<EquipAttributeStruct> addAttrList)
        {
            Dictionary<int, double> dictionary = new Dictionary<int, double>();
            foreach (KeyValuePair<string, double> item in fixAttrDic.ToArray())
            {
                int dicKey = GetDicKey(item.Key);
                double value = item.Value;
                if (dictionary.ContainsKey(dicKey))
                {
                    dictionary[dicKey] += value;
                }
                else
                {
                    dictionary.Add(dicKey, value);
                }
            }
            EquipAttributeStruct[] array = addAttrList != null ? addAttrList.ToArray() : new EquipAttributeStruct[0];
            foreach (EquipAttributeStruct equipAttributeStruct in array)
            {
                int attributeId = equipAttributeStruct.attributeId;
                double attributeValue = equipAttributeStruct.attributeValue;
                if (dictionary.ContainsKey(attributeId))
                {
                    dictionary[attributeId] += attributeValue;
                }
                else
                {
                    dictionary.Add(attributeId, attributeValue);
                }
            }
            return dictionary;
        }
        #endregion
        #region M_GetNoWearList

        /// <summary>
        /// Clears and refills the shared noWearEquipList buffer with non-wing items no hero wears,
        /// then sorts it in place if a comparer is given. The same list instance comes back on
        /// every call.
        /// </summary>
        public List<EquipModel> GetNoWearEquipList(Comparison<EquipModel> comparer = null)
        {
            List<EquipModel> list = GetEquipList();
            noWearEquipList.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                if (DB.HeroDB.GetHeroByEquipUID(list[i].severData.id) == null)
                {
                    noWearEquipList.Add(list[i]);
                }
            }
            if (comparer != null)
            {
                noWearEquipList.Sort(comparer);
            }
            return noWearEquipList;
        }

        /// <summary>
        /// Calls that pass a comparer argument reach this overload. It fills the shared
        /// noWearWingList buffer like the parameterless one, then sorts it in place.
        /// </summary>
        public List<EquipModel> GetNoWearWingList(Comparison<EquipModel> comparer = null)
        {
            List<EquipModel> wingList = GetWingList();
            noWearWingList.Clear();
            for (int i = 0; i < wingList.Count; i++)
            {
                EquipModel equipModel = wingList[i];
                if (DB.HeroDB.GetHeroByEquipUID(equipModel.severData.id) == null)
                {
                    noWearWingList.Add(equipModel);
                }
            }
            if (comparer != null)
            {
                noWearWingList.Sort(comparer);
            }
            return noWearWingList;
        }
        #endregion
    }
}
