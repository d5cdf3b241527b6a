/*
 * Replays a finished fight result on FightUIManager in a nested order: bouts, then each act in the
 * result's act list, each skill in that act and each effect in that skill. Control moves through
 * callbacks rather than loops: UnityTick.timer delays and the movement callbacks given to
 * MoveSpring and MoveBack chain playAct, playSkill, checkSkillEffect and playSkillEffect. Between
 * steps, the cursor fields hold where the replay stands. playFight must be called first to store
 * the result and reset the cursors. When the act list runs out, fightComplete receives the
 * result's win flag after a delay scaled by the fight speed.
 */
namespace game.fight
{
    using com.fentavan;
    using FairyGUI;
    using game.fight.role;
    using game.proto;
    using game.tab;
    using Script.core.u3d.tick;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Holds one replay at a time; a new playFight call resets every cursor and reuses the same
    /// instance.
    /// </summary>
    public class FightProcess
    {
        /// <summary>
        /// Cleared when bouts or acts run out, or on Stop. In playAct it goes false before the
        /// closing delay, so the result callback can still be pending while it is false.
        /// </summary>
        public bool isFighting = false;
        /// <summary>
        /// Passed to DB.FightDB.GetSpeed for every delay; each delay is a base time in milliseconds
        /// multiplied by the returned factor.
        /// </summary>
        public bool ignoreProgramSpeedScale = false;
        private FightUIManager fightUIManager;
        /// <summary>
        /// Set by playFight; every step reads the act list, bout count and win flag from it.
        /// </summary>
        private FightStruct response;
        /// <summary>
        /// Counts bouts started; playBout raises it before playing, so it is 1 during the first
        /// bout.
        /// </summary>
        private int currentBout;
        /// <summary>
        /// These are the indexes of the next act, skill and effect, not the current ones: each step
        /// reads the entry and then increments, so after taking a skill's first effect
        /// currentEffectIndex is 1.
        /// </summary>
        private int currentAct;
        private int currentSkillIndex;
        private int currentEffectIndex;
        private RoleActStruct currentActStruct;
        private SkillResultStruct skillStruct;
        private SkillEffectStruct effectStruct;
        private FightRole actRole;
        private FightComplete fightComplete;
        private Action<FightRole, FightRole, HarmStruct, SkillResultStruct> reportCallback;
        /// <summary>
        /// Each handle is -1 until first scheduled, is handed back to DoOnce when rescheduled, and
        /// is passed to ClearTimer by Stop.
        /// </summary>
        private int tickPlaySkill = -1;
        private int tickPlaySkillEffect = -1;
        private int tickDelayStart = -1;
        /// <summary>
        /// True while the acting role has sprung to a target and not yet moved back. It lets later
        /// effects of the same skill play in place and makes the move back happen once, after the
        /// last effect.
        /// </summary>
        private bool isRunning = false;

        public bool IsPlayComplete()
        {
            // Example: with bout 3, this turns true once playBout has started the third bout and
            // raised currentBout to 3.
            return this.currentBout >= response.bout;
        }
        
        /// <summary>
        /// Only response.fightResult is kept. reportCallback is optional and runs once per live
        /// target of each effect.
        /// </summary>
        public void playFight(FightUIManager fightUIManager, FightResultResponse response, FightComplete fightComplete, Action<FightRole, FightRole, HarmStruct, SkillResultStruct> reportCallback = null)
        {
            this.reportCallback = reportCallback;
            this.fightComplete = fightComplete;
            this.fightUIManager = fightUIManager;
            this.response = response.fightResult;
            this.skillStruct = null;
            this.effectStruct = null;
            this.actRole = null;
            this.isRunning = false;
            this.currentBout = 0;
            this.currentAct = 0;
            this.currentSkillIndex = 0;
            this.currentEffectIndex = 0;
            this.isFighting = true;
            // The start is deferred by 300 ms. The previous replay's skill and effect timers are
            // cleared and its start handle is passed back to be replaced, so no timer of an older
            // replay fires on the new state. A move already issued through MoveSpring is not
            // cancelled here.
            UnityTick.timer.ClearTimer(tickPlaySkill);
            UnityTick.timer.ClearTimer(tickPlaySkillEffect);
            this.tickDelayStart = UnityTick.timer.DoOnce(300, playBout, this.tickDelayStart);
        }

        public void playBout()
        {
            // Ending here only clears isFighting; fightComplete is called only from the end of the
            // act list in playAct.
            if (IsPlayComplete())
            {
                this.isFighting = false;
            }
            else
            {
                this.currentAct = 0;
                // The act cursor restarts at 0 for the new bout, over the same actList.
                this.currentBout += 1;
                playAct();
            }
        }

        /// <summary>
        /// 一次战斗进程，不是回合
        /// </summary>
        private void playFightTimeOver()
        {
            if (fightComplete != null)
            {
                fightComplete(response.win);
            }
        }

        /// <summary>
        /// 行动，技能，受击进程
        /// </summary>
        public void playAct()
        {
            // The act list covers the whole replay, so running past its end finishes the fight.
            if (this.currentAct >= this.response.actList.Count)
            {
                this.isFighting = false;
                // Example: with a speed factor of 1 the result is reported 1500 ms later, and with
                // 0.5 after 750 ms. The effect timer handle is reused, so Stop cancels this timer.
                this.tickPlaySkillEffect = UnityTick.timer.DoOnce((int)(1500f * DB.FightDB.GetSpeed(ignoreProgramSpeedScale)), playFightTimeOver, tickPlaySkillEffect);
            }
            else
            {
                this.currentSkillIndex = 0;
                this.currentActStruct = this.response.actList[currentAct];
                this.currentAct += 1;
                this.actRole = fightUIManager.GetRole(currentActStruct.id);
                // An actor not found in the UI hands control to playBout, which resets the act
                // cursor and starts the next bout, or ends the replay if no bout is left.
                if (this.actRole == null)
                {
                    playBout();
                }
                else
                {
                    fightUIManager.UpdateSpeed(currentActStruct.id,0);
                    playSkill();
                }
            }
        }

        private void addRoleBuff(FightRole fightRole, List<int> buffList)
        {
            // Buff ids already on the role are skipped, so a duplicate id adds no second buff to
            // the UI.
            if (buffList != null && buffList.Count > 0)
            {
                for (int index = 0; index < buffList.Count; index++)
                {
                    int item = buffList[index];
                    if (fightRole.buff.IndexOf(item) == -1)
                    {
                        fightRole.buff.Add(item);
                        fightUIManager.AddBuff(fightRole.data.id, item, skillStruct);
                    }
                }
            }
        }
        private void updateRoleBuff(FightRole fightRole, List<BuffEffectStruct> buffList, bool isDel)
        {
            if (buffList != null && buffList.Count > 0)
            {
                for (int index = 0; index < buffList.Count; index++)
                {
                    BuffEffectStruct item = buffList[index];
                    int buffId = item.buffId;
                    // Toxic and Harm ticks lower HP by the value and show it as a negative number,
                    // while Add_Hp raises it. Other types change no HP but can still be removed
                    // below.
                    if (item.type == (SkillEffectConst.Toxic_Type) || item.type == SkillEffectConst.Harm_Type)//中毒 持久伤害伤害
                    {
                        fightUIManager.ShowHurm(fightRole.data.id, -item.value, item.type);
                        fightUIManager.AddHp(fightRole.data.id, -item.value);
                    }
                    else if (item.type == SkillEffectConst.Add_Hp_Type)
                    {
                        fightUIManager.ShowHurm(fightRole.data.id, item.value, item.type);
                        fightUIManager.AddHp(fightRole.data.id, item.value);
                    }
                    // With isDel, the buff is removed after its tick has been applied.
                    if (isDel)
                    {
                        fightRole.buff.Remove(buffId);
                        fightUIManager.RemoveBuff(fightRole.data.id, buffId);
                    }
                }
            }
        }
        private void removeRoleBuff(FightRole fightRole, List<int> buffList)
        {
            if (buffList != null && buffList.Count > 0)
            {
                for (int index = 0; index < buffList.Count; index++)
                {
                    int item = buffList[index];
                    // Each id is removed from the role and the UI without first checking that it
                    // was present.
                    fightRole.buff.Remove(item);
                    fightUIManager.RemoveBuff(fightRole.data.id, item);
                }
            }
        }

        public void playSkill()
        {
            // Once all of the act's skills are done, the actor's HP is set to the value the act
            // records, because harmHandle makes no AddHp call.
            if (this.currentSkillIndex >= this.currentActStruct.skillList.Count)
            {
                //行动角色生命值判定
                fightUIManager.UpdateHp(actRole.data.id, this.currentActStruct.hp);
                // The next act starts after 250 ms times the speed factor.
                this.tickPlaySkill = UnityTick.timer.DoOnce((int)(250f * DB.FightDB.GetSpeed(ignoreProgramSpeedScale)), playAct, tickPlaySkill);
            }
            else
            {
                this.currentEffectIndex = 0;
                this.skillStruct = this.currentActStruct.skillList[currentSkillIndex];
                this.currentSkillIndex += 1;
                checkSkillEffect();
            }
        }

        public void checkSkillEffect()
        {
            // When the skill's effects are used up and the actor is away, it moves back first and
            // RunHomePosition resumes with playSkill; otherwise the next skill starts at once.
            if (this.currentEffectIndex >= this.skillStruct.effectList.Count)
            {
                if (isRunning)
                {
                    isRunning = false;
                    fightUIManager.MoveBack(actRole.data.id, RunHomePosition);
                }
                else
                {
                    playSkill();

                }
            }
            else
            {
                FightRole targetRole;
                this.effectStruct = this.skillStruct.effectList[currentEffectIndex];
                this.currentEffectIndex += 1;
                // An effect with no target, or whose first target is not found, is skipped by
                // recursing straight to the next effect with no delay.
                if (this.effectStruct.effectTargetList.Count == 0)
                {
                    checkSkillEffect();
                }
                else
                {
                    // Only the first target decides where the actor springs to; the other targets
                    // are hit from there.
                    targetRole = fightUIManager.GetRole(effectStruct.effectTargetList[0].id);
                    if (targetRole == null)
                    {
                        checkSkillEffect();
                    }
                    else
                    {
                        // The first effect that has a target triggers the spring, and
                        // RunTargetPosition then plays it. Later effects of the skill play
                        // immediately because the actor is already in place.
                        if (targetRole != null && !isRunning)
                        {
                            isRunning = true;
                            fightUIManager.MoveSpring(actRole.data.id, targetRole.data.id, RunTargetPosition);
                        }
                        else
                        {
                            playSkillEffect();
                        }

                    }
                }
            }
        }

        public void playSkillEffect()
        {
            HarmStruct harmStruct;
            FightRole targetRole;
            // The cursor was advanced before this call, so 1 means this is the first effect in the
            // skill's list, and the sound plays only for it.
            if (this.currentEffectIndex == 1)
            {
                fightUIManager.PlaySound(skillStruct);
            }
            SkillSubBean skillSubData = TableManager.GetSkillSubData(effectStruct.effectId);
            if (effectStruct.effectTargetList.Count > 0)
            {
                for (int index = 0; index < effectStruct.effectTargetList.Count; index++)
                {
                    // Only the first harm entry of each target is read.
                    harmStruct = effectStruct.effectTargetList[index].harmList[0];
                    targetRole = fightUIManager.GetRole(harmStruct.id);
                    if (targetRole != null)
                    {
                        if (this.reportCallback != null)
                        {
                            this.reportCallback(actRole, targetRole, harmStruct, skillStruct);
                        }
                        harmHandle(harmStruct.type, harmStruct.harm, targetRole);
                        if (harmStruct.triggerList.Count > 0)
                        {
                            // triggerList holds a type and a value in alternating slots, read two
                            // at a time. For example, [a, 30, b, 10] calls harmHandle(a, 30) and
                            // then harmHandle(b, 10).
                            for (int j1 = 0; j1 < harmStruct.triggerList.Count; j1 += 2)
                            {
                                harmHandle(harmStruct.triggerList[j1], harmStruct.triggerList[j1 + 1], targetRole);
                            }
                        }
                        fightUIManager.PlaySkill(targetRole.data.id, skillSubData);
                    }
                    else if (harmStruct.type == SkillEffectConst.Revive_Type)
                    {
                        targetRole = fightUIManager.GetDieRole(harmStruct.id);
                        if (targetRole != null)
                        {
                            fightUIManager.Revive(harmStruct.id, harmStruct.harm, skillStruct);
                        }
                    }
                }
            }
            // After 250 ms times the speed factor, playSkillTimeOver returns to checkSkillEffect
            // for the next effect.
            this.tickPlaySkillEffect = UnityTick.timer.DoOnce((int)(250f * DB.FightDB.GetSpeed(ignoreProgramSpeedScale)), playSkillTimeOver, tickPlaySkillEffect);
        }



        /// <summary>
        /// Applies one harm entry by updating the atk, injured and cure totals on actRole and
        /// targetRole and showing numbers or words. Types not matched here do nothing.
        /// </summary>
        private void harmHandle(int type, int harm, FightRole targetRole)
        {
            // Bounce and counter damage hits the actor: it is credited to the target's atkTotal
            // and shown as a loss on the actor.
            if (type == SkillEffectConst.Bounce_Type || type == SkillEffectConst.Counter_Type)
            {
                targetRole.atkTotal += harm;
                actRole.injuredTotal += harm;
                fightUIManager.ShowHurm(actRole.data.id, -harm, SkillEffectConst.Harm_Type);
                fightUIManager.ShowCounterAttackWord(targetRole.data.id);
            }
            else if (type == SkillEffectConst.Suck_Blood_Type || type == SkillEffectConst.Act_Add_Hp_Type)
            {
                actRole.cureTotal += harm;
                fightUIManager.ShowHurm(actRole.data.id, harm, SkillEffectConst.Add_Hp_Type);
            }
            else if (type == SkillEffectConst.Harm_Type)//行动对目标角色伤害
            {
                actRole.atkTotal += harm;
                targetRole.injuredTotal += harm;
                fightUIManager.ShowHurm(targetRole.data.id, -harm, SkillEffectConst.Harm_Type);
            }
            else if (type == SkillEffectConst.Critical_Type)//行动对目标角色暴击类型
            {
                actRole.atkTotal += harm;
                targetRole.injuredTotal += harm;
                fightUIManager.ShowHurm(targetRole.data.id, -harm, SkillEffectConst.Critical_Type);
            }
            else if (type == SkillEffectConst.Add_Hp_Type)
            {
                actRole.cureTotal += harm;
                fightUIManager.ShowHurm(targetRole.data.id, harm, SkillEffectConst.Add_Hp_Type);
            }
            else if (type == SkillEffectConst.Dodge_Harm_Type)
            {
                fightUIManager.ShowDodgeWord(targetRole.data.id);
            }
            else if (type == SkillEffectConst.Add_Mp_Type)//目标角色增加怒气类型
            {
                fightUIManager.AddAnger(targetRole.data.id, harm);
            }
            else if (type == SkillEffectConst.Act_Add_Mp_Type)//行动角色增加怒气类型
            {
                fightUIManager.AddAnger(actRole.data.id, harm);
            }
            else if (type == SkillEffectConst.Revive_Type)//复活目标角色
            {
                fightUIManager.Revive(targetRole.data.id, harm, skillStruct);
            }
        }



        public void Stop()
        {
            // Both callbacks are dropped and all three timer handles are cleared, so no result or
            // report is delivered after this call until playFight runs again.
            this.isFighting = false;
            this.reportCallback = null;
            this.fightComplete = null;
            UnityTick.timer.ClearTimer(tickPlaySkill);
            UnityTick.timer.ClearTimer(tickPlaySkillEffect);
            UnityTick.timer.ClearTimer(tickDelayStart);
        }

        private void playSkillTimeOver()
        {
            // Runs after each effect's delay and only continues the effect loop.
            checkSkillEffect();
        }

        private void RunHomePosition()
        {
            // MoveBack callback: the actor is home, so the next skill of the act begins.
            playSkill();
        }

        private void RunTargetPosition()
        {
            // MoveSpring callback: the actor has reached the first target, so the current effect
            // is applied.
            playSkillEffect();
        }
    }
}
