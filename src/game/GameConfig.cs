using UnityEngine;
using System;

namespace game
{
    /// <summary>
    /// 渠道配置
    /// </summary>
    public class ChannelConfig
    {
        /// <summary>
        /// 启用SDK
        /// </summary>
        public bool OpenSDK = false;

        /// <summary>
        /// 登录服地址（请勿加/结尾）
        /// </summary>
        public string Login_Server
        {
            // Read on every access, so a change to ProjectConfig takes effect at once.
            get
            {
                return Main.ProjectConfig.ServerUrl;
            }
        }


        /// <summary>
        /// 公告请求地址
        /// </summary>
        public string Notice_Server
        {
            get
            {
                // Plain concatenation with no separator, so CommonServerUrl must end with a slash.
                return Main.ProjectConfig.CommonServerUrl + "notice/common";
            }
        }
    }

    public class EventDefine
    {
    }

    public class GameConfig
    {
        /// <summary>
        /// 渠道信息
        /// </summary>
        public static ChannelConfig Channel = new ChannelConfig();
        /// <summary>
        /// 当前渠道的Id
        /// </summary>
        public static string ChannelId = "-1";

        /// <summary>
        /// 发贝塞尔曲线的时间尺度
        /// </summary>
        public static int timer = 200;
        /// <summary>
        /// 游戏的Id
        /// </summary>
        public static int gameId = 1001;
        /// <summary>
        /// 游戏是否收集埋点
        /// </summary>
        public static bool IS_Open_Dot = true;
        /// <summary>
        /// In seconds, the same unit as the next field.
        /// </summary>
        public static float cmdIntervalTime = 0.1f;   //主城发协议时隔时间
        /// <summary>
        /// 3 * 60 = 180 seconds, the longest disconnect that still gets a reconnect.
        /// </summary>
        public static float Offline_Start_Time = 3 * 60;//断线小于多少(秒)重连  配置表变量也用 到   第二个服务器也需要 重连成功后弹出提示
        public static bool isScreenTime = false; //是否开启怪隐藏菜单
        /// <summary>
        /// A fixed list of calendar days. Only these exact dates count as holidays unless the array
        /// is replaced.
        /// </summary>
        public static DateTime[] holidaysArray = { new DateTime(2022, 9, 10), new DateTime(2022, 9, 11), new DateTime(2022, 9, 12), new DateTime(2022, 10, 1), new DateTime(2022, 10, 2), new DateTime(2022, 10, 3), new DateTime(2022, 10, 4), new DateTime(2022, 10, 5), new DateTime(2022, 10, 6), new DateTime(2022, 10, 7) };

        public static bool IsOpenGuide = true;
        /// <summary>
        /// These defaults stand for an unverified player until the server returns real values.
        /// </summary>
        public static string age = "-1";
        public static string code = "2";
        public static string msg = "未实名认证";
        /// <summary>
        /// 1战神nh3  2幻界传说神域  3死神
        /// </summary>
        public static int sdkId = 1;
        public static string token = "YOUR_TOKEN";
        public static string uniqueId = "YOUR_UNIQUE_ID";
        /// <summary>
        /// MainCity.osp   语言包初始化
        /// </summary>
        public static int Platform_Type = 0;  //0安卓 1皇冠  2skin_pi格子渠道
    }
}
