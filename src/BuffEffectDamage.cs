/*
 * Plays the buff's damage and then the buff table's trigger clips on the target.
 */
using UnityEngine;
public class BuffEffectDamage : BuffEffectBase
{
    protected override void PlayNow()
    {
        // The damage plays before the table lookup, so it still plays when the entry or its clip
        // list is missing or empty.
        new FightBuffDamagePlayer(buffEffectStruct, targetId).Play();

        var bean = game.TableManager.GetXqSkillBufferData(buffEffectStruct.buffId);
        var arg = FightUtil.GetAnimArg(buffEffectStruct.roleId, targetId);

        if (bean == null)
            return;

        if (bean.buff_trig_clip == null)
            return;

        if (bean.buff_trig_clip.Count == 0)
            return;

        EffectAnimPlayer.Play(bean.buff_trig_clip.ToArray(), arg);
    }
}
