/*
 * Game-level callback shapes and step contracts: guide steps start with a GuideView, and GM
 * commands expose a name and execute string arguments.
 */
namespace game
{
	public delegate void AlertCallBack(object data);
	public delegate void GoMapById(int mapId);

	public interface IFGuideStep
	{
		void Start(GuideView guideView, int type);
		void Init();
	}

	public interface IGMCmd
	{
		string GetName();
		void Execute(string[] cmdParams);
	}

	public interface IGuideStep
	{
		void Start(int step, GuideView guideView, GuideMaskView guideMaskView);
	}
}
