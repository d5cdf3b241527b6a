/*
 * Keeps a fighter's buffs keyed by uid and broadcasts each change through FightMessageManager
 * under names such as OnBuffAdded, OnBuffRemoved and OnBuffRemainChanged. Single adds and removals
 * broadcast per buff, while UpdateBuffList replaces the whole set silently and then sends one
 * OnUpdateFighterAllBuffs. Remain changes are clamped at zero and a buff that reaches zero is
 * removed.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// 战斗单位buff数据
/// </summary>
[Hotfix]
public class FighterBuffData : FighterDataComp
{
    /// <summary>
    /// Keyed by the server buff id; adding the same id again overwrites the earlier entry.
    /// </summary>
    protected Dictionary<int, FightBuffInfo> buffs = new Dictionary<int, FightBuffInfo>();

    public override void Init(FighterData data)
    {
        base.Init(data);
    }

    public FightBuffInfo GetBuff(int uid)
    {
        if (buffs.ContainsKey(uid))
        {
            return buffs[uid];
        }
        return null;
    }

    /// <summary>
    /// 添加一个新的buff
    /// </summary>
    /// <param name="buff"></param>
    public virtual void AddBuff(game.proto.BuffStruct buff, int target, int pos, bool send = true)
    {
        FightBuffInfo info = new FightBuffInfo();
        info.uid = buff.id;
        info.sid = buff.buffId;
        info.remain = buff.bout;
        info.target = target;
        info.from = buff.roleId;
        info.pos = pos;
        // An existing entry with this uid is replaced without an OnBuffRemoved broadcast.
        buffs[info.uid] = info;

        if (send)
        {
            FightMessageManager.Broadcast("OnBuffAdded", info);
        }
    }

    /// <summary>
    /// 移除一个Buff效果
    /// </summary>
    public virtual void RemoveBuff(int uid)
    {
        var info = GetBuff(uid);
        if (info == null)
            return;

        // The entry is removed before broadcasting, so handlers that query this data no longer
        // find it.
        buffs.Remove(uid);

        FightMessageManager.Broadcast("OnBuffRemoved", info);
    }

    public virtual void RemoveBuffs(List<int> buffIds)
    {
        foreach (var uid in buffIds)
        {
            RemoveBuff(uid);
        }
    }

    public virtual void UpdateBuffList(List<game.proto.BuffStruct> buffList)
    {
        buffs.Clear();
        // Each buff gets its list index as position and this fighter's uid as target, with
        // per-buff broadcasts suppressed.
        for (int i = 0; i < buffList.Count; i++)
        {
            AddBuff(buffList[i], data.uid, i, false);
        }

        FightMessageManager.Broadcast("OnUpdateFighterAllBuffs", data.uid);
    }

    public virtual void SetBuffRemain(int uid, int reamain)
    {
        if (!buffs.ContainsKey(uid))
            return;

        buffs[uid].SetRemain(reamain);

        FightMessageManager.Broadcast("OnBuffRemainChanged", buffs[uid]);

        // SetRemain clamps at zero: remain 2 set to -3 becomes 0, OnBuffRemainChanged is sent,
        // then the buff is removed.
        if (buffs[uid].remain == 0)
            RemoveBuff(uid);
    }

    public virtual Dictionary<int, FightBuffInfo> GetAllBuffs()
    {
        // The live dictionary is returned, so callers that change it change this fighter's buffs.
        return buffs;
    }

    public virtual void ChangeBuffRemain(int buffType, int count)
    {
        if (buffs.ContainsKey(buffType))
        {
            // The key is used as a uid; example: remain 3 with count -1 sets 2.
            SetBuffRemain(buffType, buffs[buffType].remain + count);
        }
    }

    /// <summary>
    /// 清理buff数据信息列表
    /// </summary>
    public virtual void ClearBuffs()
    {
        buffs.Clear();
        // Only OnBuffClear is sent; no per-buff OnBuffRemoved follows.
        FightMessageManager.Broadcast("OnBuffClear", data);
    }
}
