/*
 * Value pair of an item tid and a count, copied on assignment because it is a struct.
 */
namespace game.common
{
	public struct ItemStruct
	{
		public int tid;
		public int count;
	}
}
