namespace game
{
    /// <summary>
    /// Auction item types (AuctionListStruct.itemType), as sold by SellItem: 1 hero, 2 equipment.
    /// </summary>
    public enum BuyType
    {
        HERO = 1,
        EQUIP = 2,
    }
}
