namespace game
{
    /// <summary>
    /// Pages of EscortGoodsHintView: 3 is the event page shown for a robbery event.
    /// </summary>
    public enum EscortLightEnum
    {
        LIGHT_ROBT = 3,
    }
}
