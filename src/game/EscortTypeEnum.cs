namespace game
{
    /// <summary>
    /// Escort random event types (EscortRandevent table type). The client holds no table rows, so
    /// they are numbered from 1 in the order the events are handled.
    /// </summary>
    public enum EscortTypeEnum
    {
        EVENT_BOX = 1,
        EVENT_ROB = 2,
        EVENT_MONSTER = 3,
        EVENT_TASK = 4,
    }
}
