using UnityEngine;
namespace game.sdk
{
    /// <summary>
    /// 登陆成功后需要上传的角色信息
    /// </summary>
    public class UserInfoBean
    {
        public string serverId;   // 角色所属的服务器ID
        public string serverName;  // 服务器名字
        public string accountId;      // 账号
        public string roleId;       // 账号下角色ID
        public string roleName;      // 角色名
        public string professionId;    // 职业ID
        public string professionName;  // 职业名
        public string gender;        // 角色性别
        public string roleLevel;       // 等级
        /// <summary>
        /// power is the only numeric field, and every other value, even the level, travels as a
        /// string.
        /// </summary>
        public int power;            // 战力
        public string createTime;   // 创角时间
        public string vip;  // VIP等级
        public Balance balance;//货币

        //拓展字段 要求都为基础类型
        public string extn1;//如果是渠道服，渠道联运ID 发现为空默认无拓展字段，「备注：渠道联运ID需要和渠道服配置一致，否则可能导致功能失败」
        public string extn2;//拓展字段二，该字段可用于标记渠道子账号 ，如果是自动子账号区服，填写「-1」

    }
}
