/*
 * Holds static battle speed settings; planSpeedScale is the reciprocal of the table's
 * battle_speed, read once when the class is first used.
 */
namespace game.fight
{
    public class FightDefine
    {
        public static float planSpeedScale = (float) (1d / TableManagerExt.GetASundryBean().battle_speed);
        
        public static bool debug = false;
        
        public static float programSpeedScale = 1f;
    }
}
