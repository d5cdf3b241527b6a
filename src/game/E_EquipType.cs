namespace game
{
    /// <summary>
    /// Equipment slot (equip table pos); wings are pos 7.
    /// </summary>
    public enum E_EquipType
    {
        win = 7,
    }
}
