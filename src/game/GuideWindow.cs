/*
 * Opens, closes and checks a window named by the guide. InitGuideWindow resolves the name through
 * GuideManager, and a real key like "f-x" keeps only "x" as windowPath. When the keys differ,
 * calls go to UIManager and a message function instead of Mvc.
 */
using com.fentavan.mvc;
using XLua;

namespace game
{
	[Hotfix]
	public class GuideWindow: IGuideWindow
	{
		string windowPath;
		public string windowRealKey;
		public bool isOpen {
			get {
				return GetIsOpen ();
			}
		}
		protected bool GetIsOpen() {
			// A window outside Mvc counts as open when the message function named by windowPath
			// returns something other than null.
			if (windowPath == windowRealKey)
				return Mvc.IsOpen (windowPath);
			else
				return MessageManager.SendFunc (windowPath,null) != null;
		}

		public void Open (string arg)
		{
			if (windowPath == windowRealKey) {
				Mvc.Open (windowPath,null);
			}
			else {
				UIManager.instance.OpenUI(windowPath, arg);
			}
				
		}

		public void Close ()
		{
			if (windowPath == windowRealKey) {
				Mvc.Close (windowPath, false);
			}
			else {
				UIManager.instance.CloseUI (windowPath);
			}
		}

		public void InitGuideWindow (string windowName)
		{
			windowRealKey = GuideManager.instance.GetWindowRealName (windowName);
			if (windowRealKey.StartsWith ("f-")) {
				string[] fs = windowRealKey.Split ('-');
				windowPath = fs [1];
			} else {
				windowPath = windowRealKey;
			}
		}
	}
}
