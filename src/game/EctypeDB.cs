/*
 * Turns server-sent resource dungeon records (ectypeNetData) into EcTypeModel entries keyed by
 * ectype id, using the ResourceRoom and resource type tables plus the player's role level and
 * journey progress. Each model gets a dungeon-level unlock flag, per-room unlock and challenge
 * flags, and a red-dot flag. After every rebuild or update, the flags of all models are combined
 * into one red-dot notification sent over Mvc. ectypeNetData must be assigned before SetEcTypeData
 * runs, and the sweep and challenge handlers keep that list and the cached models in step.
 */
using com.fentavan.mvc;
using com.fentavan.mvc.model;
using game.model;
using game.proto;
using game.tab;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace game
{
   public class EctypeDB : BaseModel
    {
        public List<ResourceEctypeStruct> ectypeNetData;
        /// <summary>
        /// Cache of built models keyed by ectypeId; GetEcTypeModels and the update methods read
        /// from it.
        /// </summary>
        Dictionary<int, EcTypeModel> ectypeDic = new Dictionary<int, EcTypeModel>();
        public void SetEcTypeData()
        {
            // Rebuilds a model for every entry and overwrites any cached one with the same id. Ids
            // missing from the new list keep their old models.
            for (int i = 0; i < ectypeNetData.Count; i++)
            {

                var ecTypeModel = SetEcTypeByType(ectypeNetData[i]);
                if (ectypeDic.ContainsKey(ectypeNetData[i].ectypeId))
                {
                    ectypeDic[ectypeNetData[i].ectypeId] = ecTypeModel;
                }
                else
                {
                    ectypeDic.Add(ectypeNetData[i].ectypeId, ecTypeModel);
                }
            }
            IsHaveEctypeRed();
        }

        /// <summary>
        /// 是否有副本红点
        /// </summary>
        public void IsHaveEctypeRed()
        {
            bool isRed = false;
            // Keys are copied to a list before iterating. An empty dictionary sends false.
            var keys = ectypeDic.Keys.ToList();
            for (int i = 0; i < keys.Count; i++)
            {
                if (ectypeDic[keys[i]].isRed)
                {
                    isRed = true;
                    break;
                }
            }
            Mvc.Send(NC.EctypeBtn_Red, isRed);
        }
        /// <summary>
        /// 配置数据
        /// </summary>
        public EcTypeModel SetEcTypeByType(ResourceEctypeStruct netData)
        {
            // Reads every ResourceRoom row and keeps only those whose type equals the ectype id,
            // so a room's type is its ectype id.
            var roomDatas = TableManager.GetTable<ResourceRoomBean>("ResourceRoom").Values.ToList();
            EcTypeModel model = new EcTypeModel();
            model.roomList = new List<EctypeRoomModel>();
            for (int i = 0; i < roomDatas.Count; i++)
            {
                if (roomDatas[i].type == netData.ectypeId)
                {
                    var roomModel = new EctypeRoomModel();
                    roomModel.roomCfgData = roomDatas[i];
                    bool isUnlock = false;
                    // Rooms with an id below roomPassId count as already passed and are unlocked
                    // outright. For example, roomPassId 1003 unlocks rooms 1001 and 1002, while
                    // room 1003 falls through to its condi1 check.
                    if (roomDatas[i].id < netData.roomPassId)
                    {
                        isUnlock = true;
                    }

                    if (!isUnlock)
                    {
                        isUnlock = IsUnlockOrChallengeByroom(roomDatas[i].type, roomDatas[i].condi1, roomDatas[i].condi1_value);
                    }
                    roomModel.isUnlock = isUnlock;
                    if (roomModel.isUnlock)
                    {
                        bool isChallenge = false;
                        // Only rooms not yet passed (id >= roomPassId) can be challenged, and only
                        // if condi2 holds. Passed rooms get false.
                        if (roomDatas[i].id >= netData.roomPassId)
                        {
                            bool isChallByOne = IsUnlockOrChallengeByroom(roomDatas[i].type, roomDatas[i].condi2, roomDatas[i].condi2_value);

                            if (isChallByOne)
                            {
                                isChallenge = true;
                            }
                        }

                        roomModel.isCanChallenge = isChallenge;
                    }
                    else
                    {
                        roomModel.isCanChallenge = false;
                    }
                    model.roomList.Add(roomModel);
                }
            }

            model.typeCfgData = TableManager.GetResourceTypeData(netData.ectypeId);
            // Types 1 and 2 gate on role level or journey progress. Any other type counts as
            // unlocked, and a missing table row counts as locked.
            model.isUnlock = SetIsUnlockByType(model.typeCfgData);
            model.netData = netData;
            // Runs after roomList is filled, because the red-dot check reads the rooms' challenge
            // flags and the first room's id.
            model.isRed = SetEcTypeRed(netData, model.roomList, model.typeCfgData);
            return model;
        }

        /// <summary>
        /// 设置是否解锁
        /// </summary>
        private bool SetIsUnlockByType(ResourceTypeBean typeBean)
        {
            if (typeBean == null) { return false; }
            if (typeBean.type == 1)
            {
                if (DB.MainDB.playerInfoStruct.roleLv < typeBean.value)
                {
                    return false;
                }
            }
            if (typeBean.type == 2)
            {
                if (DB.MainDB.journeyInfo.minutiaId < typeBean.value)
                {
                    return false;
                }
            }
            return true;
        }
        private bool SetEcTypeRed(ResourceEctypeStruct netData, List<EctypeRoomModel> roomList, ResourceTypeBean typeBean)
        {
            // A dungeon whose level or journey gate is not met never shows a red dot, whatever its
            // rooms say.
            if (typeBean.type == 1)
            {
                if (DB.MainDB.playerInfoStruct.roleLv < typeBean.value) { return false; }
            }

            if (typeBean.type == 2)
            {
                if (DB.MainDB.journeyInfo.minutiaId < typeBean.value) { return false; }
            }
            bool isred = false;
            // Red if sweeps remain and the first listed room has been passed, e.g. sweepCount 2
            // with roomPassId 1003 and first room 1001. Otherwise red only if some room can be
            // challenged.
            if (netData.sweepCount > 0 && netData.roomPassId > roomList[0].roomCfgData.id)
            {
                isred = true;
            }
            else
            {
                for (int i = 0; i < roomList.Count; i++)
                {
                    if (roomList[i].isCanChallenge)
                    {
                        isred = true;
                        break;
                    }
                }
            }

            return isred;
        }

        /// <summary>
        /// Shared check for room conditions: type 1 compares role level, type 2 compares journey
        /// progress, and type 3 compares pass progress within the dungeon. Unknown types return
        /// false.
        /// </summary>
        private bool IsUnlockOrChallengeByroom(int roomType, int condiType, int condiValue)
        {
            bool isUnlock = false;
            if (condiType == 1)
            {
                if (DB.MainDB.playerInfoStruct.roleLv >= condiValue)
                {
                    isUnlock = true;
                }
            }
            if (condiType == 2)
            {
                if (DB.MainDB.journeyInfo.minutiaId >= condiValue)
                {
                    isUnlock = true;
                }
            }
            // Type 3 reads roomPassId from ectypeNetData, not from the cached models, so the list
            // must be updated before models are recomputed. A value of 0 is always satisfied.
            // Otherwise the dungeon's roomPassId must be strictly greater, e.g. condi value 1002
            // needs roomPassId 1003 or more.
            if (condiType == 3)
            {
                if (condiValue != 0)
                {
                    for (int i = 0; i < ectypeNetData.Count; i++)
                    {
                        if (ectypeNetData[i].ectypeId == roomType)
                        {
                            if (ectypeNetData[i].roomPassId > condiValue)
                            {

                                isUnlock = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    isUnlock = true;
                }
            }
            return isUnlock;
        }

        /// <summary>
        /// 更新副本信息
        /// </summary>
        public void SetEctypeDataBySweep(SweepResourceEctypeResponse response)
        {
            // Updates the raw list first so later rebuilds see the new sweep count.
            for (int i = 0; i < ectypeNetData.Count; i++)
            {
                if (ectypeNetData[i].ectypeId == response.ectypeId)
                {
                    ectypeNetData[i].sweepCount = response.sweepCount;
                }
            }

            if (ectypeDic.ContainsKey(response.ectypeId))
            {
                EcTypeModel model = ectypeDic[response.ectypeId];
                model.netData.sweepCount = response.sweepCount;
                // A sweep can only clear the red dot here, never set it. It clears when no sweeps
                // remain, without re-checking for challengeable rooms.
                if (model.isRed && model.netData.sweepCount <= 0)
                {
                    ectypeDic[response.ectypeId].isRed = false;
                }

            }

            IsHaveEctypeRed();
        }

        /// <summary>
        /// 更新副本战斗信息
        /// </summary>
        public void SetEctypeDataByChallenge(ChallengeResourceEctypeResponse response)
        {
            for (int i = 0; i < ectypeNetData.Count; i++)
            {
                if (ectypeNetData[i].ectypeId == response.ectypeId)
                {
                    // The list must be updated before UpdataUnlockAndChallengeData, because type-3
                    // room conditions read roomPassId from ectypeNetData.
                    ectypeNetData[i].roomPassId = response.roomPassId;
                }
            }
            if (ectypeDic.ContainsKey(response.ectypeId))
            {
                EcTypeModel model = ectypeDic[response.ectypeId];
                model.netData.roomPassId = response.roomPassId;
                // Recomputes unlock, challenge and red flags with the new progress.
                ectypeDic[response.ectypeId] = UpdataUnlockAndChallengeData(model);
            }
            IsHaveEctypeRed();
        }
        public List<EcTypeModel> GetEcTypeModels()
        {
            if (ectypeDic.Count > 0)
            {
                // Returns a new list each call. Callers get null rather than an empty list when
                // nothing has been built.
                return ectypeDic.Values.ToList();

            }
            return null;
        }

      

        /// <summary>
        /// 更新副本解锁状态
        /// </summary>
        
        public void UpdataIsUnlockAndIsCanChallenge()
        {
            // Re-evaluates every cached model against the current role level and journey progress,
            // then refreshes the combined red dot.
            var keys = ectypeDic.Keys.ToList();
            for (int i = 0; i < keys.Count; i++)
            {
                ectypeDic[keys[i]] = UpdataUnlockAndChallengeData(ectypeDic[keys[i]]);
            }
            IsHaveEctypeRed();
        }
        private EcTypeModel UpdataUnlockAndChallengeData(EcTypeModel model)
        {
            // Dungeon types other than 1 and 2 leave isUnlock as it was.
            if (model.typeCfgData.type == 1)
            {
                if (DB.MainDB.playerInfoStruct.roleLv >= model.typeCfgData.value)
                {
                    model.isUnlock = true;
                }
                else
                {
                    model.isUnlock = false;
                }
            }
            if (model.typeCfgData.type == 2)
            {
                if (DB.MainDB.journeyInfo.minutiaId >= model.typeCfgData.value)
                {
                    model.isUnlock = true;
                }
                else
                {
                    model.isUnlock = false;
                }
            }
            for (int j = 0; j < model.roomList.Count; j++)
            {
                // When the dungeon is locked, room flags are left unchanged from their previous
                // values rather than reset.
                if (model.isUnlock)
                {
                    bool isUnlock = false;
                    if (model.roomList[j].roomCfgData.id < model.netData.roomPassId)
                    {
                        isUnlock = true;
                    }
                    if (!isUnlock)
                    {
                        // Uses netData.ectypeId here and the room's type below. Both are equal,
                        // because rooms were selected by type == ectypeId.
                        isUnlock = IsUnlockOrChallengeByroom(model.netData.ectypeId, model.roomList[j].roomCfgData.condi1, model.roomList[j].roomCfgData.condi1_value);
                    }
                    model.roomList[j].isUnlock = isUnlock;
                    if (isUnlock)
                    {
                        bool isChallenge = false;
                        if (model.roomList[j].roomCfgData.id >= model.netData.roomPassId)
                        {
                            bool isChallByOne = IsUnlockOrChallengeByroom(model.roomList[j].roomCfgData.type, model.roomList[j].roomCfgData.condi2, model.roomList[j].roomCfgData.condi2_value);

                            if (isChallByOne)
                            {
                                isChallenge = true;
                            }
                        }

                        model.roomList[j].isCanChallenge = isChallenge;
                    }
                    else
                    {
                        model.roomList[j].isCanChallenge = false;
                    }
                }
            }

            // The red dot is recomputed even for locked dungeons, where SetEcTypeRed returns
            // false.
            model.isRed = SetEcTypeRed(model.netData, model.roomList, model.typeCfgData);

            return model;
        }
    }
}
