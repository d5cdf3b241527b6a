/*
 * Plays a stored list of dialog ids through DialogManager and tracks completion. IsPlayFinish is
 * false until Play has created a handler, and after that it reflects the handler's isFinish flag.
 */
using System.Collections.Generic;
using XLua;

namespace game
{
	
	[Hotfix]
	public class GuideDialog : IGuideDialog
	{
		List<int> dialogId;
		DialogHandlerGroup handler;
		public void Dispose ()
		{
			if (handler != null)
				handler.Dispose ();
		}

		public void InitGuideDialog (List<int> dialogId)
		{
			this.dialogId = dialogId;
		}

		public bool IsPlayFinish ()
		{
			if (handler == null)
				return false;
			return handler.isFinish;
		}

		public void Play (DialogPlayArg arg)
		{
			handler = DialogManager.instance.PlayList (dialogId,arg);
		}
	}
}
