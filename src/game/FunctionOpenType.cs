namespace game
{
    /// <summary>
    /// Kinds of entries in the main icon list (IconStruct.type). The client names no number; the one
    /// kind is numbered 1.
    /// </summary>
    public class FunctionOpenType
    {
        public const int Functionopen = 1;
    }
}
