/*
 * Simulates a whole fight locally and writes it into fightResultResponse.fightResult. start runs
 * up to 30 bouts. In each bout both teams rewind their act cursors, then one attacker and one
 * defender act in turn, slot by slot, until neither team has an actor left. Each act hits the
 * first occupied enemy slot through FightLogic and appends a record to actList, and a target left
 * at 0 hp is removed from its team. The result is Win if the defenders are wiped out and Lose
 * otherwise.
 */
using System.Collections.Generic;
using game.proto;

namespace game.fight.local {
    public class FightProcess {
        /// <summary>
        /// Set by start and shared by every call; skillEffect removes dead targets through it, so
        /// it must hold the scene of the fight in progress.
        /// </summary>
        private static LocalFightScene fightScene;

        public static void start(LocalFightScene _fightScene, FightResultResponse fightResultResponse) {
            fightScene = _fightScene;
            var atkLocalCampTeam = fightScene.getAtkLocalCampTeam();
            var dcLocalCampTeam = fightScene.getDcLocalCampTeam();
            var boutTime = 0;
            var boutMax = 30;
            var isOver = false;
            // 最大回合数 不传没关系 战斗信息 服务端 和 客户端 
            // 都会运行一次战斗流程  和 运行一次 战报计算 会以服务端的数据为准 最后的回合数
            for (var i = 0; i < boutMax; i++) {
                boutTime++;
                atkLocalCampTeam.startBout();
                dcLocalCampTeam.startBout();

                // Example with attackers in slots 0 and 4 and a defender in slot 2: A0 acts, then
                // D2, then A4. D then finds no actor and flags its bout over. The loop repeats
                // because A has not flagged yet, A then finds no actor too, and the bout ends.
                do {
                    boutRoleAct(fightResultResponse.fightResult.actList, atkLocalCampTeam, dcLocalCampTeam);
                    // Checked after each side acts, so a wipe ends the fight mid-bout before the
                    // other side gets its turn.
                    if (dcLocalCampTeam.isOver()) {
                        fightResultResponse.fightResult.win = FightConst.Win;
                        isOver = true;
                        break;
                    }

                    boutRoleAct(fightResultResponse.fightResult.actList, dcLocalCampTeam, atkLocalCampTeam);
                    if (atkLocalCampTeam.isOver()) {
                        fightResultResponse.fightResult.win = FightConst.Lose;
                        isOver = true;
                        break;
                    }
                } while (!atkLocalCampTeam.isBoutOver() || !dcLocalCampTeam.isBoutOver());

                if (isOver) {
                    break;
                }

                // Surviving all 30 bouts without a wipe counts as a loss.
                if (boutTime == boutMax) {
                    fightResultResponse.fightResult.win = FightConst.Lose;
                    break;
                }
            }

            fightResultResponse.fightResult.bout = boutTime;
        }


        private static void boutRoleAct(List<RoleActStruct> actList, LocalCampTeam atkLocalCampTeam,
            LocalCampTeam dcLocalCampTeam) {
            var actRole = atkLocalCampTeam.getActRole();
            if (actRole != null) {
                actList.Add(oneRoleAct(actRole, dcLocalCampTeam));
            }
        }

        /// <summary>
        /// hp and maxHp are the acting role's own values after its skill, not the target's.
        /// </summary>
        private static RoleActStruct oneRoleAct(LocalFightRole actRole, LocalCampTeam dcLocalCampTeam) {
            var roleActStruct = new RoleActStruct();
            roleActStruct.id = actRole.getId();

            if (actRole.isCanAct()) {
                roleActStruct.skillList.Add(useSkill(actRole, dcLocalCampTeam));
                roleActStruct.hp = actRole.getRoleModel().hp;
                roleActStruct.maxHp = actRole.getRoleModel().maxHp;
            }

            return roleActStruct;
        }


        private static SkillResultStruct useSkill(LocalFightRole actRole, LocalCampTeam dcLocalCampTeam) {
            var skillResultStruct = new SkillResultStruct();
            // 先写死 就执行1个 buff 严格 默认为1
            skillResultStruct.skillId = 1;
            var skillEffectStruct = skillEffect(1, actRole);
            if (skillEffectStruct != null) {
                skillResultStruct.effectList.Add(skillEffectStruct);
            }

            return skillResultStruct;
        }

        private static SkillEffectStruct skillEffect(int effectId, LocalFightRole actRole) {
            var skillEffectStruct = new SkillEffectStruct();
            skillEffectStruct.effectId = effectId;
            // No target means the enemy team has no occupied slot; useSkill then leaves the effect
            // list empty.
            var target = actRole.getLocalFightScene().findSkillTargets(actRole);
            if (target == null) {
                return null;
            }

            var harmStruct = new HarmStruct();
            harmStruct.id = target.getId();
            harmStruct.type = SkillEffectConst.Harm_Type;

            var targetRoleModel = target.getRoleModel();

            FightLogic.logicSkillHarm(harmStruct, actRole.getRoleModel(), targetRoleModel);

            var effectTargetStruct = new EffectTargetStruct();
            effectTargetStruct.id = target.getId();
            effectTargetStruct.harmList.Add(harmStruct);
            skillEffectStruct.effectTargetList.Add(effectTargetStruct);

            if (targetRoleModel.hp <= 0) {
                fightScene.removeRole(target);
            }

            return skillEffectStruct;
        }
    }
}
