namespace game
{
    /// <summary>
    /// Kinds of entries in the main icon list (IconStruct.type). MenuComboBoxView shows type 0 from the
    /// function-open table and any other type as a server activity, so function entries are 0.
    /// </summary>
    public class FunctionOpenType
    {
        public const int Functionopen = 0;
    }
}
