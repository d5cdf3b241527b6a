namespace game.funStep
{
    /// <summary>
    /// Step types of the function guide tables (GuideOpenConfig.step_type): 1 dialogue, 2 operation;
    /// 3 a talent step whose own config row says dialogue or operation.
    /// </summary>
    public enum FunGuideStepType
    {
        FunGuideStepTypeDialogue = 1,
        FunGuideStepTypeOperate = 2,
        TalentOperate = 3,
    }
}
