/*
 * Numbers four server states from 0 to 3; Open_Status equals default(int), so a status int that is
 * never assigned reads as open.
 */
namespace Script.game.constant
{
    /// <summary>
    /// 服务器状态常量
    /// </summary>
    public class ServerStatusConst
    {
        public ServerStatusConst()
        {
        }

        public static int Open_Status = 0;
        public static int Close_Status = 1;
        public static int Maintain_Status = 2;
        public static int Replace_Status = 3;
    }
}
