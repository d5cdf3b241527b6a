namespace game
{
    public class GlobalDefine
    {
        /// <summary>
        /// Lineup screen modes (FormationArg.mode). BACancel is the plain save page that the arena
        /// defense lineup also opens with (mode 0).
        /// </summary>
        public class BA_Mode
        {
            public const int BACancel = 0;
        }
    }
}
