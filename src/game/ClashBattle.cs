namespace game
{
    public class ClashBattle
    {
        /// <summary>
        /// Lineup type of map occupation fights (ArrayConst.OccupyType).
        /// </summary>
        public enum Mode
        {
            OCCUPY_MODE = 14,
        }
    }
}
