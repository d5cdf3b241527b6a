/*
 * Flat data holder: an int id and three int exp fields.
 */
using SimpleJson;
namespace game.tab
{
    public class XqHeroExpBean
    {
        public int id;
        public int r5Exp;
        public int r4Exp;
        public int r3Exp;
    }
}
