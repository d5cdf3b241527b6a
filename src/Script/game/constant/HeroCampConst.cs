/*
 * Numbers the five hero camps consecutively from 1 to 5 as writable static int fields.
 */
namespace Script.game.constant
{
    public class HeroCampConst
    {
        public HeroCampConst()
        {
        }

        public static int Light = 1;
        public static int Dark = 2;
        public static int Timber = 3;
        public static int Water = 4;
        public static int Fire = 5;
    }
}
