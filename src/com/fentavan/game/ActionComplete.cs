/*
 * Callback shape that hands back the IActor from the action namespace.
 */
namespace com.fentavan.game
{
	public delegate void ActionComplete(com.fentavan.game.action.IActor actor);
}
