namespace game
{
    public static class ILRuntimeHelper
    {
        /// <summary>
        /// False: the game's code is compiled into the player (hot fixes go through xLua), so no
        /// code runs inside an ILRuntime domain.
        /// </summary>
        public static bool IsILRuntime()
        {
            return false;
        }
    }
}
