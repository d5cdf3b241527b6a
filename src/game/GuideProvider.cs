/*
 * Acts as the factory for the guide system. Init loads a GuideConfig from the given resource path.
 * Each getter returns a new instance of the matching guide class, so separate requests never share
 * a mask, button, window or other helper.
 */
using XLua;
using UnityEngine;
namespace game
{
	[Hotfix]
	public class GuideProvider : IGuideProvider
	{
		GuideConfig config;
		public void Init (string configPath)
		{
			config = ResourcesManager.Load<GuideConfig> (configPath);
		}

		public IGuideMask GetMask ()
		{
			return new GuideMask ();
		}

		public IGuideButton GetUIButton ()
		{
			return new GuideButton ();
		}

		public IGuideWindow GetWindow ()
		{
			return new GuideWindow ();
		}

		public IGuideDialog GetDialog ()
		{
			return new GuideDialog ();
		}

		public IGuideDataGetter GetData ()
		{
			return new GuideDataGetter ();
		}

		public IGuideMessage GetMessage ()
		{
			return new GuideMessage ();
		}

		public IGuideFightProgress GetFightProgress ()
		{
			return new GuideFightProgress ();
		}
	}
}
