/*
 * Contract with one method that receives a float time.
 */
namespace com.fentavan.tick
{
	public interface ITick
	{
		void Tick(float time);
	}
}
