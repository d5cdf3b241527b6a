namespace game
{
    /// <summary>
    /// Equipment slot (equip table pos); wings are pos 7.
    /// </summary>
    public enum EquipPosType
    {
        WING = 7,
    }
}
