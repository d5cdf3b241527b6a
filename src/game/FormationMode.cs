namespace game
{
    /// <summary>
    /// FormationArg.mode values. Mode 2 is the expedition page, where only the common preset is
    /// used and the slots come from the given heroes (BattleArraySettingManager.SetType).
    /// </summary>
    public class FormationMode
    {
        public const int OnlyCommonUsePreset = 2;
    }
}
