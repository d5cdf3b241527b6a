using System.Collections.Generic;
using game.proto;
using game.tab;

namespace game.model
{
    public class EcTypeModel
    {
        /// <summary>
        /// 类型数值
        /// </summary>
        public ResourceTypeBean typeCfgData;

        /// <summary>
        /// 是否红点标记
        /// </summary>
        public bool isRed;

        /// <summary>
        /// 秘境房间列表
        /// </summary>
        public List<EctypeRoomModel> roomList;

        /// <summary>
        /// 服务器数据
        /// </summary>
        public ResourceEctypeStruct netData;

        /// <summary>
        /// Unlock state for the whole dungeon type, separate from each room's own flag.
        /// </summary>
        public bool isUnlock;
    }
}
