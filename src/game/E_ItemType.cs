namespace game
{
    /// <summary>
    /// Item table types kept in the bag: 2 props and 5 materials in the item bag, 6 fragments in
    /// the debris bag (BagModule).
    /// </summary>
    public enum E_ItemType
    {
        BOX_ITEM = 2,
        PET_ITEM = 5,
        SOUL = 6,
    }
}
