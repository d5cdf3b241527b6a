namespace game
{
    /// <summary>
    /// MainInterface.returnIndex values; None (0, an empty cell) means the view has no return view.
    /// </summary>
    public enum EReturnView
    {
        None = 0,
    }
}
