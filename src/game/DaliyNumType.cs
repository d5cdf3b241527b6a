namespace game
{
    /// <summary>
    /// Rows of the WorShip table. The client names no number; numbered from 1.
    /// </summary>
    public enum DaliyNumType
    {
        Worship = 1,
    }
}
