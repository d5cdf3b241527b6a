/*
 * BindAll has an empty body, so calling it registers nothing with FairyGUI's object factory.
 */
namespace game.ui.JourneyBattleHelp
{
	public class JourneyBattleHelpBinder
	{
		public static void BindAll()
		{
        }
	}
}
