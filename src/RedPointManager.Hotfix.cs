public partial class RedPointManager {

    #region Hotfix
    /// <summary>
    /// Calls GameModuleBase's DisposeModule directly, bypassing this class's override.
    /// </summary>
    private void _H_base_DisposeModule() {
        base.DisposeModule();
    }

    private void _H_base_OnLogout() {
        base.OnLogout();
    }
    #endregion
}
