/*
 * Plays an optional clip before the skill-use animation, taken from the clip row's paint_effect
 * list. The hero row's paint_effect must be non-empty for it to play. When the clip row has no
 * paint_effect entries, the state calls OnAllPendingNone itself, so the chain moves to
 * FightStatePlaySkillUseAnim at once instead of waiting.
 */
using UnityEngine;
using XLua;

namespace game
{
    /// <summary>
    /// 播放技能出招动作前动作
    /// </summary>
    [Hotfix]
    public class FightStatePlaySkillUseAnimBefore : FightStateBase
    {
        public override void OnEnter(FightFsm fsm)
        {
            base.OnEnter(fsm);
            proto.SkillResultStruct result = fsm.GetCurSkillResult();

            FighterData f = FightScene.instance.fightData.GetFighter(result.actId);
            // An actor missing from the fight data ends OnEnter here, before any animation or
            // transition.
            if (f == null)
                return;
            
            tab.XqHeroRoleBean hero = TableManager.GetXqHeroRoleData(f.GetConfigId());
            // The hero row is found by the fighter's config id. Its paint_effect only decides
            // whether to go on, since the clips that play come from the skill clip row.
            if (string.IsNullOrEmpty(hero.paint_effect))
            {
                return;
            }
            int targetId = result.targetId;
            // Target choice matches the use-animation and bullet states: the first effect's first
            // target, or result.targetId when FightFsm.useSkillResultTarget is set.
            if (result.effectList != null && result.effectList.Count > 0 && result.effectList[0].effectTargetList != null && result.effectList[0].effectTargetList.Count > 0)
            {
                targetId = result.effectList[0].effectTargetList[0].id;
            }
            if (FightFsm.useSkillResultTarget)
            {
                targetId = result.targetId;
            }          
            EffectAnimTargetArg targetArg = FightUtil.GetAnimArg(result.actId, targetId);
            int skillId = result.skillId;
            tab.XqSkillBean tableData = TableManager.GetXqSkillData(skillId);
            if (tableData == null)
            {
                Debug.LogError("获取技能失败" + skillId);
                return;
            }
            tab.SkillClipBean skillClipBean = TableManager.GetSkillClipData(tableData.clip);
            if (skillClipBean != null && skillClipBean.paint_effect != null && skillClipBean.paint_effect.Count > 0)
            {
                EffectAnimsRoot anim = EffectAnimPlayer.Play(skillClipBean.paint_effect.ToArray(), targetArg);
                if (anim != null)
                {
                    fsm.pending.AddPending(anim.GetCompleteTime());
                } 
            }
            else
            {
                // With no clip to wait for, advancing directly means this optional stage adds no
                // delay.
                OnAllPendingNone();
            }
        }

        protected override void OnAllPendingNone()
        {
            base.OnAllPendingNone();
            FightStatePlaySkillUseAnim state = new FightStatePlaySkillUseAnim();
            fsm.SetCurState(state) ;
        }
    }
}
