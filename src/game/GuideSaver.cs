/*
 * Returns 0 for the line, step and uid, and its init and post methods do nothing.
 */
using XLua;

namespace game
{
	[Hotfix]
	public class GuideSaver : IGuideSaver {
		public int GetLineId ()
		{
			return 0;
		}

		public int GetStepId ()
		{
			return 0;
		}

		public int GetUid ()
		{
			return 0;
		}

		public void InitGuideSaver (int uid)
		{
		}

		public void PostServer ()
		{
		}
	}
}
