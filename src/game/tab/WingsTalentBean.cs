/*
 * Flat data holder of five int fields, each 0 until assigned.
 */
using SimpleJson;
namespace game.tab
{
    public class WingsTalentBean
    {
        public int id;
        public int same_type;
        public int lv1;
        public int lv2;
        public int rate;
    }
}
