/*
 * Plays the projectile clips of the current skill from the actor toward one target, using the
 * bullet_effect list of the skill's clip row. The skill row is found by skillId and the clip row
 * by the skill's clip field. If either row is missing, an error is logged and no animation or
 * pending time is added. Afterwards the state moves to FightStatePlaySkillAttackEffect without
 * calling the base handler.
 */
using game.tab;
using UnityEngine;
using XLua;

namespace game
{
    /// <summary>
    /// 播放技能子弹阶段
    /// </summary>
    [Hotfix]
    public class FightStatePlaySkillBullet : FightStateBase
    {
        public override void OnEnter(FightFsm fsm)
        {
            base.OnEnter(fsm);
            game.proto.SkillResultStruct result = fsm.GetCurSkillResult();
            int targetId = result.targetId;
            // The target defaults to result.targetId but is replaced by the first target of the
            // first effect when there is one: targetId 7 with a first target of 12 aims at 12,
            // unless FightFsm.useSkillResultTarget forces 7 back.
            if (result.effectList != null && result.effectList.Count > 0 && result.effectList[0].effectTargetList != null && result.effectList[0].effectTargetList.Count > 0)
            {
                targetId = result.effectList[0].effectTargetList[0].id;
            }
            if (FightFsm.useSkillResultTarget)
                targetId = result.targetId;
            EffectAnimTargetArg targetArg = FightUtil.GetAnimArg(result.actId, targetId);
            string[] clips = { };
            
            int skillId = result.skillId;
            XqSkillBean tableData = TableManager.GetXqSkillData(skillId);
            if (tableData == null)
            {
                Debug.LogError("获取技能失败" + skillId);
                return;
            }
            SkillClipBean skillClipBean = TableManager.GetSkillClipData(tableData.clip);
            if (skillClipBean == null)
            {
                Debug.LogError("获取skillClip失败" + tableData.clip);
                return;
            }

            if (skillClipBean != null && skillClipBean.bullet_effect != null && skillClipBean.bullet_effect.Count > 0)
            {
                clips = skillClipBean.bullet_effect.ToArray();
            }

            // An empty bullet_effect list means the skill has no projectile, and the state adds no
            // pending time.
            if (clips.Length == 0)
            {
                return;
            }
            EffectAnimsRoot anim = EffectAnimPlayer.Play(clips, targetArg);
            if (anim != null)
            {
                // The time is floored at 0.001, so a clip that reports 0 still registers a
                // positive pending time.
                fsm.pending.AddPending(Mathf.Max(0.001f, anim.GetCompleteTime()));
            }
        }

        protected override void OnAllPendingNone()
        {
            FightStatePlaySkillAttackEffect state = new FightStatePlaySkillAttackEffect();
            fsm.SetCurState(state);
        }
    }
}
