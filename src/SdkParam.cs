/*
 * Holds the game, player, server and product values that SDK calls send, starting from placeholder
 * defaults. Init overwrites them from the project config, the main database and the pay table. Any
 * field whose source is missing keeps its default. Callers set productConfigId before Init so that
 * the product fields come from the table.
 */
using game;
using UnityEngine;

public class SdkParam
{
    public string GameName = "凯撒帝国";// 游戏名称

    public string UserId = "user123456789";// 用户id

    public int productConfigId = -1;

    public string ProductId = "dianquan60"; // 商品id

    public string ProductName = "60点券"; // 商品名称

    public string ProductDesc = "获得60点券"; // 商品描述

    public string ProductPrice = "0.01"; // 商品价格

    public string ServerId = "server1";// 服务器id

    public string ServerName = "服务器1"; // 服务器名称

    public string RoleId = "roleid123456789";// 角色id

    public string RoleName = "角色名字";// 角色名字

    public string RoleJob = "战士"; // 角色职业名

    public string RoleLevel = "99"; // 角色等级

    public string Vip = "0";// VIP等级

    public string CpOrder = "";//  客户端订单

    public string MoneyCount = "0";// 角色拥有的游戏币数量

    public string RoleCreateTime = "0"; // 角色创建的时间 10位时间戳

    public string RoleLevelUpTime = "0"; // 当前角色等级升级时间 10位时间戳

    public string ExtraDataType = "1";

    public virtual void Init()
    {
        GameName = Main.ProjectConfig.GameName;

        if (DB.MainDB != null)
        {
            UserId = DB.MainDB.userName;
        }

        // Only positive ids are looked up, so the default -1 keeps the placeholder product.
        if (productConfigId > 0)
        {
            var data = TableManager.GetPayData(productConfigId);
            if (data != null)
            {
                ProductId = data.productid;
                ProductName = data.name;
                ProductDesc = data.rec_des;
                // The "n2" format gives two decimals with the current culture's group separators,
                // so 1234.5 becomes "1,234.50".
                ProductPrice = data.money.ToString("n2");
            }
        }

        if (DB.MainDB != null && DB.MainDB.playerInfoStruct != null)
        {
            ServerId = DB.MainDB.serverId.ToString();
            // The name is the id plus a suffix, so server 7 becomes "7服".
            ServerName = ServerId + "服";

            RoleId = DB.MainDB.playerInfoStruct.id;

            RoleName = DB.MainDB.playerInfoStruct.name;

            RoleJob = "无";

            RoleLevel = DB.MainDB.playerInfoStruct.roleLv.ToString();

            Vip = "0";
            MoneyCount = DB.MainDB.playerInfoStruct.goldCoin.ToString();
            // Dividing by 1000 treats registerTime as milliseconds and truncates to seconds, so
            // 12345 becomes "12".
            RoleCreateTime =
                ((long)DB.MainDB.playerInfoStruct.registerTime / 1000).ToString();
        }


        // Set to the current UTC time in whole seconds on every Init, whatever the database holds.
        RoleLevelUpTime = ((long)XTime.GetTotalSecondSince1970(System.DateTime.UtcNow)).ToString();
    }
}
