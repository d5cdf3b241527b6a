/*
 * Plain holder pairing an equipment model with two integer settings.
 */
namespace game
{
    public class Arg
    {
        public model.EquipModel config;
        public int type;
        public int canIdentify;
    }
}
