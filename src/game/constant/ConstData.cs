/*
 * Declares an empty ConstData class with no members or behavior.
 */
namespace game.constant
{
	public class ConstData
    {

    }
}
