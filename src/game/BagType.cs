namespace game
{
    /// <summary>
    /// Bag kinds of BagDB.InitBagPointData: 0 items, 1 hero cards, 2 equipment.
    /// </summary>
    public class BagType
    {
        public const int CARD = 1;
        public const int EQUIP = 2;
    }
}
