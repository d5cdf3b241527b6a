namespace game
{
    public class EquipData
    {
        /// <summary>
        /// Gear parts in slot order, from the weapon (1) to the last of the six parts (6).
        /// </summary>
        public enum EquipType
        {
            WEAPON = 1,
            ENDEQIP = 6,
        }
    }
}
