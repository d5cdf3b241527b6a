namespace game
{
    /// <summary>
    /// Equipment slot (EquipModel.GetPos). EquipSkill is the slot EquipModel treats apart from the
    /// six gear parts, pos 7.
    /// </summary>
    public enum EquipPosition
    {
        EquipSkill = 7,
    }
}
