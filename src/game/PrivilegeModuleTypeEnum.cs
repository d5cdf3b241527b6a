namespace game
{
    /// <summary>
    /// Function ids that have a privileged player (GoldJurisdictionHeroStruct.functionId): 1 arena,
    /// 9 smithy, 10 smelter and 13 ruins are used elsewhere. The expedition's id is not named in the
    /// client; 11 is one that no other code uses.
    /// </summary>
    public enum PrivilegeModuleTypeEnum
    {
        Expedition = 11,
    }
}
