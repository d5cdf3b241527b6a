namespace game
{
    public class Const
    {
        /// <summary>
        /// Kinds of hero art.
        /// </summary>
        public class HeroResourceType
        {
            public const int ICON = 0;
        }
    }
}
