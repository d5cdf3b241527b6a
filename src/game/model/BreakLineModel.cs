/*
 * Holds disconnect state: when the line broke, flags and a reconnection count.
 */
namespace game.model
{
    public class BreakLineModel
    {
        public long breakTime;
        public bool isBreakLine;
        public bool isAutoreconnection;
        public int reconnectionCount;
    }
}
