/*
 * Keeps the client's artifact inventory in two views over the same ArtifactModel objects: a
 * dictionary keyed by uid for lookup and a list kept in arrival order for iteration and UI lists.
 * Server structs arrive through AddArtifactRange or AddArtifact, and each struct is wrapped in a
 * fresh model. Later lock changes, replacements and removals touch both collections so that they
 * keep referring to the same instances. Query methods filter the list for wearing, for picking
 * enhancement material and for tid lookup. Two helpers compute an enhancement preview and an
 * unload cost.
 */
using com.fentavan.mvc.model;
using game;
using game.proto;
using game.tab;
using Script.game.model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Script.game.db
{
    public class ArtifactDB : BaseModel
    {
        /// <summary>
        /// Maps uid to model and holds the same instances as list, so a change made to a model
        /// through either collection is seen by both.
        /// </summary>
        private Dictionary<string, ArtifactModel> dic = new Dictionary<string, ArtifactModel>();
        /// <summary>
        /// Holds the same models in arrival order; a re-sent uid moves to the end because
        /// AddArtifact removes the old entry and appends the new one.
        /// </summary>
        private List<ArtifactModel> list = new List<ArtifactModel>();

        public void AddArtifactRange(List<ArtifactBagStruct> list)
        {
            GameLog.EltaviaInfo1("收到批量神器");
            // Each struct goes through AddArtifact, so a uid that is already present is replaced
            // rather than duplicated.
            for (var i = 0; i<list.Count; i++)
            {
                var netData = list[i];
                this.AddArtifact(netData);
            }
        }

        public ArtifactModel GetArtifact(string uid)
        {
            // An unknown uid yields null instead of throwing.
            if (!this.dic.ContainsKey(uid))
                return null;

            return this.dic[uid];
        }

        /// <summary>
        /// 神器状态更新
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="lockState"></param>
        /// <returns></returns>
        public ArtifactModel ArtifactStateUpdata(string uid, int lockState)
        {
            if (this.dic.ContainsKey(uid))
            {
                this.dic[uid].haveLock = lockState;
                // isSelect is 0 (selectable) only when the artifact is unlocked and no hero is
                // tied to it, with "0" and "" both counting as no hero; any lock forces -1.
                if (lockState == 0)
                {
                    if (this.dic[uid].heroUid == "0" || this.dic[uid].heroUid == "")
                    {
                        this.dic[uid].isSelect = 0; 
                    }
                    else
                    {
                        this.dic[uid].isSelect = -1;
                    }
                }
                else
                {
                    this.dic[uid].isSelect = -1;
                }
            }

            // Sets haveLock on every list entry with this uid, which also covers an entry that is
            // not the dictionary's instance.
            for (var i = 0; i<list.Count; i++)
            {
                if (list[i].uid == uid)
                {
                    list[i].haveLock = lockState;
                }
            }

            return this.dic[uid];
        }

        /// <summary>
        /// 恢复神器的挑选状态
        /// </summary>
        public void RestoreArtifactSelect()
        {
            for (var i = 0; i<list.Count; i++)
            {
                // Only entries marked 1 (picked in a list or on the enhancement screen) go back to
                // 0; entries at -1 stay excluded.
                if (list[i].isSelect == 1)
                {
                    this.dic[list[i].uid].isSelect = 0;
                    list[i].isSelect = 0;
                }
            }
        }

        public void RemoveArtifact(string uid)
        {
            // Removal from the list is by reference, which works because both collections hold the
            // same model; an unknown uid is ignored.
            if (this.dic.ContainsKey(uid))
            {
                this.list.Remove(this.dic[uid]);
                this.dic.Remove(uid);
            }
        }
        
        /// <summary>
        /// 获取所有神器
        /// </summary>
        /// <returns></returns>
        public List<ArtifactModel> GetAllArtifactList()
        {
            // Returns the live list rather than a copy, so a caller that modifies it changes the
            // store.
            return list;
        }

        /// <summary>
        /// 根据职业/uid获取神器
        /// 如果是为了佩戴
        /// uid = 0
        /// </summary>
        public List<ArtifactModel> GetArtifactList(string uid = "", int job = 0)
        {
            List<ArtifactModel> listData = new List<ArtifactModel>();
            for (var i = 0; i<list.Count; i++)
            {
                // A non-empty uid other than "0" names one artifact to leave out, while "" and "0"
                // exclude nothing. Both branches keep only unworn artifacts whose job_type equals
                // job or is 0, so job_type 0 passes for every job. For example, with job 2, types
                // 2 and 0 are kept and type 3 is dropped.
                if(uid!="" && uid != "0")
                {
                    if (list[i].uid != uid && list[i].haveWear != 1 && (list[i].job_type == job || list[i].job_type == 0))
                    {
                        listData.Add(list[i]);
                    }
                }
                else
                {
                    if (list[i].haveWear != 1)
                    {
                        if (list[i].job_type == job || list[i].job_type == 0)
                        {
                            listData.Add(list[i]);
                        }
                    }
                }
            }

            return listData; 
        }

        public ArtifactModel AddArtifact(ArtifactBagStruct netData)
        {
            // Removing the old list entry first keeps a re-sent uid from appearing twice; the
            // dictionary entry is simply overwritten below.
            if (this.dic.ContainsKey(netData.id))
            {
                this.list.Remove(dic[netData.id]);
            }

            var model = new ArtifactModel();
            model.SetNetData(netData);
            this.dic[netData.id] = model;
            this.list.Add(model);
            return model;
        }

        public ArtifactModel UpdatArtifact(string uid, ArtifactModel artifactModel)
        {
            // Swaps the given model in under uid in both collections. A uid that is missing from
            // the dictionary is not added to it, and the argument itself is returned.
            if (this.dic.ContainsKey(uid))
            {
                this.dic[uid] = artifactModel;
            }

            for (var i = 0; i<list.Count; i++)
            {
                if (list[i].uid == uid)
                {
                    list[i] = artifactModel;
                }
            }

            return artifactModel;
        }

        public List<NewItemModel> GetCanIntensifyArtifactList(string uid)
        {
            List<NewItemModel> dataList = new List<NewItemModel>();
            for (int i = 0; i < list.Count; i++)
            {
                //将英雄排除在列表之外
                if (list[i].hero==null && (list[i].haveLock != 1 && list[i].uid!= uid))
                {
                    // Candidates are rebuilt as plain NewItemModel entries that carry tid, count
                    // and uid. Artifacts that have a hero, locked ones and the artifact whose uid
                    // is passed are skipped.
                    var tempitem = new NewItemModel();
                    tempitem.SetItemLocalData(list[i].tid, list[i].count, list[i].uid);
                    dataList.Add(tempitem);
                }
            }

            return dataList;
        }

        public string GetCurrentCanAddMainAttrNum(int tid, int currentLv, AttrModel basicAttr, AttrModel currentAttr, int addLv)
        {
            var staticData = TableManager.GetXQHolyData(tid);
            // Returns the main attribute gain for addLv more levels as text. The table coefficient
            // at index currentLv+addLv-1, clamped to the last entry when the level runs past the
            // table, gives num = base + base*coe, and the result is num minus the current value.
            // For example, base 100, coefficients [0.1, 0.2, 0.3], currentLv 1 and addLv 1 use
            // 0.2, so num is 120; with a current value of 110 the result is "10".
            if (staticData != null && addLv>0)
            {
                var num = 0d;
                if (currentLv + addLv > staticData.IntensifyUp_coe.Count)
                {
                    num = basicAttr.value + basicAttr.value * staticData.IntensifyUp_coe[staticData.IntensifyUp_coe.Count - 1];
                }
                else
                {
                    num = basicAttr.value + basicAttr.value * staticData.IntensifyUp_coe[(currentLv + addLv) - 1];
                }

                // Percent-unit values are scaled by 100 for display, so a gain of 0.02 prints
                // "2%". Unlike SetMainAttr, no 0.01 minimum is applied here.
                if (basicAttr.unit == "%")
                {
                    return string.Format("{0}%", (num - currentAttr.value) * 100);
                }
                else
                {
                    return string.Format("{0}", (num - currentAttr.value));
                }
            }

            // A missing table row, or an addLv of 0 or less, yields an empty string.
            return "";
        }

        public int GetUnloadMoney(int quality)
        {
            var money = 0;
            if (quality == 1)
            {
                money = 250;
            }
            else if (quality == 2)
            {
                money = 500;
            }
            else if (quality == 3)
            {
                money = 2500;
            }
            else if (quality == 4)
            {
                money = 5000;
            }
            else if (quality == 5)
            {
                money = 25000;
            }
            // Any quality outside 1 to 5 costs 0.
            return money;
        }

        public ArtifactModel FindArtifactModelByTid(int tid)
        {
            // Returns the first match in list order, since several artifacts can share a tid, and
            // null when none match.
            for (int i = 0; i < this.list.Count; i++)
            {
                if (this.list[i].tid == tid)
                {
                    return this.list[i];
                }
            }

            return null;
        }
    }
}
