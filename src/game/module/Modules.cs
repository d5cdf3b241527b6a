namespace game.module
{
    /// <summary>
    /// Holds references to game modules.
    /// </summary>
    public class Modules
    {
        /// <summary>
        /// 背包数据
        /// </summary>
        public BagModule bagModule;
    }
}
