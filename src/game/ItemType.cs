namespace game
{
    /// <summary>
    /// Item ids of the currencies and item table types used by screens. Ids follow BagDB.GetAmountByTID
    /// (1 gold coin, 2 coupon coin, 4 war merit), NewMainModule (3 is DB.goldCurrency, shown as ingot)
    /// and BuyItemPopup (10 is the war wand bought by RecoverWarWand); type 4 is the hero item type
    /// whose sub type 601 is a hero book (UICommonUtils).
    /// </summary>
    public enum ItemType
    {
        Gold = 1,
        Silver = 2,
        Ingot = 3,
        WarMerit = 4,
        WarWand = 10,
        illustratedBook = 4,
    }
}
