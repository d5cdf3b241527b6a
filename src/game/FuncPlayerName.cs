/*
 * Finds the gold fight row tied to a function table id and, only when one exists, sends a
 * player-name request with both ids.
 */
using game.proto;
using game.protocol;
using game.tab;

namespace game
{
    /// <summary>
    /// 查看功能玩家名称
    /// </summary>
    public class FuncPlayerName
    {
        public static void Request(int functionTid)
        {
            var data = TableManagerExt.GetGoldFightByFuncTid(functionTid);
            if (data == null) return;
            game.protocol.SocketRequests.FuncPlayerName(functionTid, data.id);
        }
    }

}
