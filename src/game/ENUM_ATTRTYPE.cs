namespace game
{
    /// <summary>
    /// The percentage attribute ids, whose icons add "bfb" (EquipFitterScreenView: 101, 111, 121),
    /// next to the flat attack 100, defence 110 and HP 120.
    /// </summary>
    public enum ENUM_ATTRTYPE
    {
        hpper = 121,
        atkper = 101,
        defper = 111,
    }
}
