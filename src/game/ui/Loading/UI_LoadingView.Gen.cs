/*
 * Typed wrapper over a FairyGUI component that holds a progress bar and two text fields. It takes
 * them from fixed child indices once the base class has built the component from package XML.
 */
namespace game.ui.Loading
{
	public class UI_LoadingView : FairyGUI.GComponent
	{
		public FairyGUI.GProgressBar m_loadingProgressBar;
		public FairyGUI.GTextField m_loadingText;
		public FairyGUI.GTextField m_versionsTxt;
		public const string URL = "ui://a5h5itjdfezj0";

		public static UI_LoadingView CreateInstance()
		{
			return (UI_LoadingView)FairyGUI.UIPackage.CreateObject("Loading", "LoadingView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_loadingProgressBar = (FairyGUI.GProgressBar)GetChildAt(0);
			m_loadingText = (FairyGUI.GTextField)GetChildAt(1);
			// Index 5 skips children 2 to 4, which get no field here.
			m_versionsTxt = (FairyGUI.GTextField)GetChildAt(5);
		}
	}
}
