/*
 * Implements the guide message interface with empty methods, so initializing, sending or
 * registering listeners has no effect.
 */
using XLua;
using System;

namespace game
{
	[Hotfix]
	public class GuideMessage : IGuideMessage
	{
		public void AddListener (Action<object> callback)
		{
		}

		public void Init (string message)
		{
		}

		public void RemoveListener (Action<object> callback)
		{
		}

		public void Send ()
		{
		}
	}
}
