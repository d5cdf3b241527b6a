using game.tab;

namespace game.model
{
    /// <summary>
    /// 副本房间模型
    /// </summary>
    public class EctypeRoomModel
    {
        /// <summary>
        /// 类型数值
        /// </summary>
        public ResourceRoomBean roomCfgData;

        public bool isUnlock;
        /// <summary>
        /// Starts false until set, whatever isUnlock says.
        /// </summary>
        public bool isCanChallenge=false;
    }
}
