/*
 * Plays the actor's skill-use animation for the current result. Clips come from the clip row's
 * use_skill_effect list, falling back to the single NormalAttack clip. After starting the clip, it
 * broadcasts an MP update for the actor and, for some skill ids, an OnUseSkillAnim message. The
 * clip's time is pending, and afterwards the state moves to FightStatePlaySkillBullet.
 */
using UnityEngine;
using XLua;

namespace game
{
    [Hotfix]
    public class FightStatePlaySkillUseAnim : FightStateBase
    {
        public override void OnEnter(FightFsm fsm)
        {
            base.OnEnter(fsm);
            game.proto.SkillResultStruct result = fsm.GetCurSkillResult();
            int targetId = result.targetId;
            // The target is chosen the same way as in the bullet state: the first target of the
            // first effect, unless the static flag restores result.targetId.
            if (result.effectList != null && result.effectList.Count > 0 && result.effectList[0].effectTargetList != null && result.effectList[0].effectTargetList.Count > 0)
            {
                targetId = result.effectList[0].effectTargetList[0].id;
            }
            if (FightFsm.useSkillResultTarget)
                targetId = result.targetId;
            EffectAnimTargetArg targetArg = FightUtil.GetAnimArg(result.actId, targetId);
            string[] clips = { "NormalAttack" };
            
            
            int skillId = result.skillId;
            
            
            tab.XqSkillBean tableData = TableManager.GetXqSkillData(skillId);
            // A missing skill row logs an error and returns before the animation, the MP broadcast
            // and the skill message.
            if (tableData == null)
            {
                Debug.LogError("获取技能失败" + skillId);
                return;
            }
            tab.SkillClipBean skillClipBean = TableManager.GetSkillClipData(tableData.clip);
            // A missing clip row is not treated as an error here; the NormalAttack default is
            // kept.
            if (skillClipBean != null && skillClipBean.use_skill_effect != null && skillClipBean.use_skill_effect.Count > 0)
            {
                clips = skillClipBean.use_skill_effect.ToArray();
            }
            
            EffectAnimsRoot anim = EffectAnimPlayer.Play(clips, targetArg);
            if (anim != null)
            {
                fsm.pending.AddPending(anim.GetCompleteTime());
            }
            UpdateMp(result.actId);

            // Only skill ids above 10 send OnUseSkillAnim: skill 11 broadcasts with the actor id,
            // skill 10 does not.
            if (skillId > 10)
            {
                FightMessageManager.Broadcast("OnUseSkillAnim", result.actId,skillId);
            }
        }

        
        
        protected virtual void UpdateMp(int actId)
        {
            proto.SkillResultStruct result = fsm.GetCurSkillResult();
            FightScene.instance.fightData.GetFighter(actId);
            FightMessageManager.Broadcast("OnUpdateFighterMp", actId);
        }

        protected override void OnAllPendingNone()
        {
            base.OnAllPendingNone();
    
            FightStatePlaySkillBullet state = new FightStatePlaySkillBullet();
            fsm.SetCurState(state) ;
        }
    }
}
