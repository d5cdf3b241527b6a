/*
 * Two guide-step contracts whose Start signature matches game.IGuideStep: a step number, a
 * GuideView and a GuideMaskView.
 */
namespace game.funStep
{
	public interface IFunGuideStep
	{
		void Start(int step, GuideView guideView, GuideMaskView guideMaskView);
	}

	public interface IMapGuideStep
	{
		void Start(int step, GuideView guideView, GuideMaskView guideMaskView);
	}
}
