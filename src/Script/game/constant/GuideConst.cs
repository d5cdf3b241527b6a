/*
 * Declares an empty class whose only member is a no-argument constructor.
 */
namespace Script.game.constant
{
    public class GuideConst
    {
        public GuideConst()
        {
        }
    }
}
