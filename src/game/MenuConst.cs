namespace game
{
    /// <summary>
    /// Bag pages, as the type BagDB.InitBagPointData takes (0 props, 1 heroes, 2 equips).
    /// </summary>
    public enum MenuConst
    {
        Bag_Prop = 0,
    }
}
