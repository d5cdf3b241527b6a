/*
 * Flat data holder: an int id, a string material_type and an int gold.
 */
using SimpleJson;
namespace game.tab
{
    public class XqHeroGoldBean
    {
        public int id;
        public string material_type;
        public int gold;
    }
}
