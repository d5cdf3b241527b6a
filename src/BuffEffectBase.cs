/*
 * Turns buff-effect records into playable effects and applies their bookkeeping to the target
 * fighter. PlayAll builds one effect per record through Create. Create picks a subclass from the
 * type table, fills in the record, target and list position, then calls Init. Play runs the
 * subclass's visual step, then updates or removes the buff on the target, then broadcasts
 * "OnBuffTrigger" with the effect.
 */
using System.Collections.Generic;
using UnityEngine;
public abstract class BuffEffectBase
{
    #region static
    /// <summary>
    /// Keys 10 and 12 both map to the damage effect; Create sends any key not listed here to key 0.
    /// </summary>
    static Dictionary<int, System.Type> types = new Dictionary<int, System.Type>()
    {
        [0] = typeof(BuffEffectCommon),
        [10] = typeof(BuffEffectDamage),
        [12] = typeof(BuffEffectDamage),
    };

    public static FightAnimPlayResult PlayAll(List<game.proto.BuffEffectStruct> list,int targetId)
    {
        // A null or empty list returns this 0.001 time unchanged; otherwise the time becomes a
        // flat 0.5, whatever the count.
        FightAnimPlayResult result = new FightAnimPlayResult(0.001f);

        if (list == null || list.Count == 0)
            return result;

        for(int i = 0; i < list.Count; i++)
        {
            var item = Create(list[i], targetId,i);
            if (item == null)
                continue;
            item.Play();
        }

        result.useTime = 0.5f;
        return result;
    }

    public static BuffEffectBase Create(game.proto.BuffEffectStruct effect,int targetId,int pose = 0)
    {
        int type = effect.type;
        if(!types.ContainsKey(type))
        {
            type = 0;
        }

        BuffEffectBase result = System.Activator.CreateInstance(types[type]) as BuffEffectBase;
        result.buffEffectStruct = effect;
        result.targetId = targetId;
        // PlayAll passes the record's index in its list here, so the first record gets position 0.
        result.pos = pose;

        result.Init();
        return result;
    }
    #endregion

    public game.proto.BuffEffectStruct buffEffectStruct { protected set; get; }
    public int targetId { protected set; get; }
    public int pos { protected set; get; }

    protected virtual void Init()
    {

    }

    public virtual void Play()
    {
        PlayNow();
        CheckRemoved();
        CheckBuffTrigger();
    }

    protected abstract void PlayNow();

    protected virtual void CheckBuffTrigger()
    {
        FightMessageManager.Broadcast("OnBuffTrigger", this);
    }

    protected virtual void CheckRemoved()
    {
        var fighter = FightScene.instance.fightData.GetFighter(targetId);
        // The remaining count is stored before the check below, so a count of 0 or less is written
        // and then the buff is removed.
        fighter.buffComp.SetBuffRemain(buffEffectStruct.id, buffEffectStruct.last);

        if(buffEffectStruct.last <= 0)
        {
            fighter.buffComp.RemoveBuff(buffEffectStruct.id);
        }
    }

}
