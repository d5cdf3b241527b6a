using System.Collections.Generic;
using game.proto;
using game.tab;

namespace game.model
{
    /// <summary>
    /// 离线奖励数据
    /// </summary>
    public class OnlineRewardModel
    {
        /// <summary>
        /// 网络数据
        /// </summary>
        public PushOnlineRewardsResponse netData;

        /// <summary>
        /// 表格数据
        /// </summary>
        public List<OnlineReBean> cfgData;

        /// <summary>
        /// 保存时间，默认-1
        /// </summary>
        public int duration;

        /// <summary>
        /// 是否获得过离线奖励
        /// </summary>
        public bool isHaveReward;

        /// <summary>
        /// 最大时间计时
        /// </summary>
        public int maxTime;

        public OnlineRewardModel()
        {
            // A duration of -1 means no saved time has been set yet.
            duration = -1;
        }
    }
}
