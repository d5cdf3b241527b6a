/*
 * Builds the step object for a guide step type: dialogue and operate types map straight to their
 * classes. The talent type looks up the guide open config for handleId and picks the talent
 * dialogue or operate step by its step_type. Any other type or step_type returns null, so callers
 * must check the result.
 */
namespace game.funStep {
    using UnityEngine;

    //功能引导的步骤工厂
    public class FunGuideStepFactory {
        /// <summary>
        /// 行为类型 -- 1对白  2操作
        /// </summary>
        [XLua.Hotfix]
        public static IFunGuideStep CreateGuideStep(int stepType,int step,int handleId = 0) {
            if (stepType == (int)FunGuideStepType.FunGuideStepTypeDialogue) {
                return new FunGuideDialogueStep(step);
            }
            if(stepType == (int)FunGuideStepType.FunGuideStepTypeOperate) {
                return new FunGuideOperateStep(step);
            }

            if(stepType== (int)FunGuideStepType.TalentOperate) {
                // handleId, 0 by default, is only read for the talent type.
                var tempConfig = TableManager.GetGuideOpenConfigData(handleId);
                if(tempConfig.step_type==(int)FunGuideStepType.FunGuideStepTypeDialogue)
                    return new TalentDialogueStep(step);
                if (tempConfig.step_type == (int)FunGuideStepType.FunGuideStepTypeOperate)
                    return new TalentOperateStep(step);
            }
            
            return null;
        }
    }
}
