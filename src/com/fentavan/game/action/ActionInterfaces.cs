/*
 * IActor.Act takes an action together with an ActionComplete callback and a parameter, and IAction
 * receives the same kind of callback and parameter in InitAction before Start runs it against an
 * actor. Actions are disposable, and DelAction removes one, with isDestroy choosing whether it is
 * destroyed as well.
 */
using com.fentavan.lang;

namespace com.fentavan.game.action
{
	public interface IAction : IDispose
	{
		void InitAction(ActionComplete actionComplete, object param = null);
		void Start(IActor actor);
		string GetType();
		string GetName();
	}

	public interface IActor
	{
		bool Act(IAction action, ActionComplete actionComplete, object param);
		void DelAction(IAction action, bool isDestroy);
	}
}
