namespace game
{
    public class MainConst
    {
        /// <summary>
        /// Function ids of systems; the arena is function 1 (ArenaView's privileged player).
        /// </summary>
        public class EnumSystemType
        {
            public const int ARENA = 1;
        }
    }
}
