/*
 * Plays the buff table's trigger clips on the target, and does nothing when the table entry or its
 * clip list is missing or empty.
 */
using UnityEngine;

public class BuffEffectCommon : BuffEffectBase
{
    protected override void PlayNow()
    {
        var bean = game.TableManager.GetXqSkillBufferData(buffEffectStruct.buffId);
        if (bean == null|| bean.buff_trig_clip == null || bean.buff_trig_clip.Count == 0)
            return;

        var arg = FightUtil.GetAnimArg(buffEffectStruct.roleId, targetId);
        EffectAnimPlayer.Play(bean.buff_trig_clip.ToArray(), arg);
    }
}
