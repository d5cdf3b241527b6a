/*
 * Flat data holder: an int id, two int bounds timeMin and timeMax, and a string icon.
 */
using SimpleJson;
namespace game.tab
{
    public class WorldMapasBean
    {
        public int id;
        public int timeMin;
        public int timeMax;
        public string icon;
    }
}
