/*
 * Object-pool contracts: IPool creates, releases, counts idle and clears items, and IActivate and
 * IPassivate are single-method hooks.
 */
using com.fentavan.lang;

namespace com.fentavan.pool
{
	public interface IActivate
	{
		void Activate();
	}

	public interface IPassivate
	{
		void Passivate();
	}

	public interface IPool<T> : IDispose
	{
		T Create();
		bool IsFull();
		void Release(T obj);
		int GetNumIdle();
		void Clear();
	}
}
