/*
 * Keeps the player's lineups received from the server, plus a working copy of one lineup that is
 * being edited. After login it registers socket handlers and requests position info, and each
 * reply rebuilds FormationInfo entries in heroDic, keyed by uid. Editing works on CurTempSelect, a
 * list of hero uids in which "0" marks an empty slot. SetViewArg or LoadTemp fill it, SelectTemp
 * and ChangePosition change it, and SaveTemp or SaveMapDefTeam send it to the server. The map
 * defence reply reapplies hero map ids from CurTempSelect as it stands when the reply arrives.
 */
using System;
using System.Collections.Generic;
using com.fentavan;
using UnityEngine;
using System.Linq;
using com.fentavan.net.socket;
using DG.Tweening;
using game;
using game.constant;
using game.proto;
using game.protocol;
using game.tab;

public class FormationManager : GameModuleBase
{
    #region 数据
    /// <summary>
    /// Set in InitModule and cleared in DisposeModule, so instance is null outside the module's
    /// lifetime. FormationArg.Init reads it.
    /// </summary>
    private static FormationManager instanceValue;
    /// <summary>
    /// 所有阵型
    /// </summary>
    private Dictionary<string, FormationInfo> heroDic = new Dictionary<string, FormationInfo>();
    /// <summary>
    /// Formation uid chosen by the last LoadTemp. SaveTemp writes to this formation and
    /// GetFormationInfo(string, string) reads from it.
    /// </summary>
    private string tempUid;

    private FormationArg curViewArg;
    /// <summary>
    /// Uids that LoadTemp drops from the working list and that CanSelect rejects. It is replaced on
    /// every LoadTemp.
    /// </summary>
    private HashSet<string> CanNotSelect = new HashSet<string>();

    public static FormationManager instance
    {
        private set => instanceValue = value;
        get => instanceValue;
    }
    #endregion

    #region 初始化和生命周期
    public override void InitModule(params object[] args)
    {
        base.InitModule(args);
        instance = this;
    }

    public override void DisposeModule()
    {
        instance = null;
        base.DisposeModule();
    }

    public override void OnLogout()
    {
        base.OnLogout();
    }

    public override void OnLoginSuccess()
    {
        // The listeners are registered before the request is sent, so the position reply is
        // handled when it arrives.
        Session.GetInstance().netWebScoket.AddCmdListener(CmdConst.S_GetPositionInfo, GetPositionInfo);
        Session.GetInstance().netWebScoket.AddCmdListener(CmdConst.S_ChangeDefTeam, ChangeDefTeam);
        SocketRequests.GetPositionInfo();
    }
    #endregion


    /// <summary>
    /// Returns the first formation whose typeId matches, or null when no loaded formation has that
    /// type.
    /// </summary>
    public FormationInfo GetFormationInfo(int type)
    {
        foreach (var item in heroDic.Values)
        {
            if (item.typeId == type)
                return item;
        }

        return null;
    }

    /// <summary>
    /// Reply handler for SaveMapDefTeam. It ignores the payload and uses CurTempSelect and
    /// DB.MainDB.selectMapId as they stand now.
    /// </summary>
    private void ChangeDefTeam(object data)
    {
        foreach (var item in CurTempSelect)
        {
            var model = DB.NewHeroDB.GetHero(item);
            if (model!=null)
            {
                model.mapId = DB.MainDB.selectMapId;
            }
        }
        // For the selected map, this frees heroes that are no longer selected (mapId 0) and
        // assigns the map to heroes that are selected.
        foreach (var item in DB.NewHeroDB.GetHeroList())
        {
            if (item.mapId==DB.MainDB.selectMapId&&!CurTempSelect.Contains(item.uid))
            {
                item.mapId = 0;
            }
            else if (CurTempSelect.Contains(item.uid))
            {
                item.mapId = DB.MainDB.selectMapId;
            }
           
        }
    }

    private void GetPositionInfo(object data)
    {
        List<PositionStruct> list = (data as GetPositionInfoResponse).list;
        for (int i = 0; i < list.Count; i++)
        {
            PositionStruct positionBean = list[i];
            FormationInfo formationInfo = new FormationInfo(positionBean.id,positionBean.type);
            for (int j = 0; j < positionBean.heroUpUidList.Length; j++)
            {
                FormationItemData item=new FormationItemData();
                item.uid = positionBean.heroUpUidList[j];
                // The slot position is the index in heroUpUidList. A null uid becomes "0" so that
                // empty slots follow the same marker used by CurTempSelect.
                item.position = j;
                item.type = positionBean.id;
                if (item.uid==null)
                {
                    item.uid = "0";
                }
                formationInfo.datas.Add(item);
            }
            SetInfo(formationInfo);
        }

    }

 

    private void SetInfo(FormationInfo info)
    {
        // A formation with the same uid replaces the earlier entry, so a repeated position reply
        // refreshes the data instead of duplicating it.
        heroDic[info.uid] = info;
    }

    public List<FormationItemData> GetHeroesUid(string type)
    {
        // The dictionary indexer throws KeyNotFoundException for a formation that has not been
        // loaded. IsInFormation checks the key first.
        return heroDic[type].datas;
    }

    public bool IsInFormation(string type, string uid)
    {
        if (!heroDic.ContainsKey(type))
        {
            return false;
        }
        return heroDic[type].IsInFormation(uid);
    }

    public void SetHeroes(string type, List<FormationItemData> uids)
    {
        heroDic[type].SetDatas(uids);

    }

    private void Save(string type, List<FormationItemData> datas)
    {
        SetHeroes(type, datas);
        // The server receives plain uids, with "" turned into "0" so that empty slots use the
        // empty marker.
        string[] uids = new string[datas.Count];
        for (int i = 0; i < datas.Count; i++)
        {
            uids[i] = datas[i].uid;
            if (uids[i]=="")
            {
                uids[i] = "0";
            }
        }

        heroDic[type].SetDatas(datas);
        SocketRequests.UpdatePosition(type, 3001, uids);
    }


    /// <summary>
    /// 获取指定阵型id
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public string GetFormationUid(int type)
    {
        foreach (var item in heroDic.Values)
        {
            if (item.typeId == type)
            {
                return item.uid;
            }
        }

        return null;
    }


    public List<string> CurTempSelect { private set; get; } = new List<string>();
    public FormationArg CurViewArg { private set => curViewArg = value; get => curViewArg; }
    public XEvent<string> OnSelectTemp { private set; get; } = new XEvent<string>();
    public XEvent<string> OnUnSelectTemp { private set; get; } = new XEvent<string>();
    private void CreateEmptyCurSelect(List<string> old)
    {
        // Builds a new list, so the caller's list is not changed. It pads to six slots; for
        // example ["a","b"] becomes ["a","b","0","0","0","0"]. A longer list is kept whole.
        CurTempSelect = new List<string>();
        CurTempSelect.AddRange(old);
        for (int i = CurTempSelect.Count; i < 6; i++)
        {
            CurTempSelect.Add("0");
        }
    }

    public void SetViewArg(FormationArg arg)
    {
        CurViewArg = arg;
        // When heros is null, CurTempSelect keeps its previous contents.
        if (arg.heros != null)

            CreateEmptyCurSelect(arg.heros);
    }
    /// <summary>
    /// 加载临时
    /// </summary>
    public void LoadTemp(string uid, HashSet<string> CanNotSelect = null)
    {
        tempUid = uid;
        if (CanNotSelect == null)
        {
            this.CanNotSelect = new HashSet<string>();
        }
        else
        {
            this.CanNotSelect = CanNotSelect;
        }
        // Banned uids are skipped rather than blanked, so later heroes move forward. For example
        // [a,b,c] with b banned gives [a,c]. The list is not padded here.
        CurTempSelect = new List<string>();
        foreach (var item in GetHeroesUid(uid))
        {
            if (!this.CanNotSelect.Contains(item.uid))
            {
                CurTempSelect.Add(item.uid);
            }
        }

    }
    public virtual void SaveTemp(string uid)
    {
        // The items follow CurTempSelect order. Each item is tagged with the given uid as its
        // type, but the save goes to tempUid.
        List<FormationItemData> infos = new List<FormationItemData>();
        foreach (var s in CurTempSelect)
        {

            FormationItemData itemData = new FormationItemData();
            itemData.uid = s;
            itemData.type = uid;
            infos.Add(itemData);
        }
        Save(tempUid, infos);
    }
    public void SaveMapDefTeam()
    {
        // Each slot becomes the hero's tid, or 0 when GetHero finds no hero, so the tid list stays
        // aligned with the slots.
        List<int> tids = new List<int>();
        foreach (var item in CurTempSelect)
        {
            var model = DB.NewHeroDB.GetHero(item);
            if (model!=null)
            {
                tids.Add(model.tid);
                continue;
            }
            tids.Add(0);
        }
        SocketRequests.ChangeDefTeam(DB.MainDB.selectMapId, tids);
    }

    public FormationItemData GetFormationInfo(string uid, string heroUid)
    {
        // A hero missing from the loaded formation still gets an item, with isNew false. Null is
        // returned only when tempUid names no loaded formation.
        if (heroDic.ContainsKey(tempUid))
        {
            FormationItemData itemData=heroDic[tempUid].GetItem(heroUid);
            if (itemData==null)
            {
                return new FormationItemData() {uid=heroUid,isNew=false,type=uid};
            }
            return itemData;
        }
        return null;
        }

    public virtual void ClearTemp()
    {
        CurTempSelect = new List<string>();
    }

    public bool IsTempSelect(string uid)
    {
        return CurTempSelect.Contains(uid);
    }

    public bool CanSelect(string uid)
    {
        return !CanNotSelect.Contains(uid);
    }
    public virtual void ChangePosition(string id, int pos)
    {
        // Empty ids are ignored, so an empty slot is never dragged into place.
        if (string.IsNullOrEmpty(id) || id == "0")
        {
            return;
        }
        // Padding to six slots lets pos index any slot, even after LoadTemp shortened the list.
        for (int i = CurTempSelect.Count; i < 6; i++)
        {
            CurTempSelect.Add("0");
        }
        // Swaps id with whatever sits at pos. For example, [a,b,0,0,0,0] with ChangePosition("a",
        // 2) gives [0,b,a,0,0,0].
        int oldPos = CurTempSelect.IndexOf(id);
        string oldId = CurTempSelect[pos];
        CurTempSelect[pos] = id;
        CurTempSelect[oldPos] = oldId;

        MessageManager.Broadcast(GameEvent.FormationFightersRefresh);
    }

    public virtual void SelectTemp(string uid)
    {
        // The limit is six slots. For type 1 it is capped by the unlock table, so a table value of
        // 3 allows only three heroes.
        int count = 6;
        if (CurViewArg.type == 1)
        {
            count = Mathf.Min(6, GetArrayLimitCount());
        }
        if (CurTempSelect.Contains(uid))
        {

            // Deselecting writes "0" instead of removing the entry, so the other heroes keep their
            // positions.
            int pos = CurTempSelect.IndexOf(uid);
            CurTempSelect[pos] = "0";
            OnUnSelectTemp.Invoke(uid);
        }
        else
        {

            int selectCount = 0;
            int emptyIndex = -1;
            // Counts filled slots and remembers the first empty one. For example, [a,0,b] gives a
            // count of 2 and empty index 1.
            for (int i = 0; i < CurTempSelect.Count; i++)
            {
                if (!string.IsNullOrEmpty(CurTempSelect[i]) && CurTempSelect[i] != "0")
                {

                    selectCount++;
                }
                else if (emptyIndex == -1)
                {
                    emptyIndex = i;
                }
            }

            // At the limit the toast is shown and OnSelectTemp is not raised.
            if (selectCount >= count)
            {
                UIToast.ShowToast("上阵英雄已满");
                return;
            }
            else
            {

                // With no empty slot (a short list from LoadTemp), the hero is appended.
                if (emptyIndex == -1)
                {
                    CurTempSelect.Add(uid);
                }
                else
                {
                    CurTempSelect[emptyIndex] = uid;
                }
            }
            OnSelectTemp.Invoke(uid);
        }
    }

    public int GetArrayLimitCount()
    {
        var dic = TableManagerExt.GetPlayerLockTable();
        int value = 1;
        // Starts at 1. Only rows whose levelid is strictly below minutiaId count. With rows (10→2)
        // and (20→4), a minutiaId of 15 gives 2 and a minutiaId of 10 gives 1.
        foreach (var item in dic.Values.ToArray())
        {
            if (DB.MainDB.journeyInfo.minutiaId > item.levelid)
                value = Mathf.Max(value, item.playerlock);
        }

        return value;
    }

    public int GetCurTempHeroCount()
    {
      
        int selectCount = 0;
        foreach (var item in CurTempSelect)
        {
            // Uses the same filled-slot rule as SelectTemp, with null, "" and "0" counting as
            // empty.
            if (!string.IsNullOrEmpty(item) && item != "0")
            {
                selectCount++;
            }
        }
        return selectCount;
    }
}
