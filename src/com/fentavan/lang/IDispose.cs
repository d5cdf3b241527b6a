/*
 * Disposal contract whose Dispose takes an optional object that defaults to null.
 */
namespace com.fentavan.lang
{
	public interface IDispose
	{
		void Dispose(object o = null);
	}
}
