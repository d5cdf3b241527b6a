
/*
 * Maps a guide step type to a step object: 1 gives a dialogue step, 2 an operate step, and any
 * other type gives null.
 */
namespace game.funStep
{
    public class MapGuideStepFactory
    {
        public static IMapGuideStep CreateGuideStep(int stepType, int step, int handleId = 0)
        {
            switch (stepType)
            {
                case 1: return new MapGuideDialogueStep(step);
                case 2: return new MapGuideOperateStep(step);
            }
            return null;
        }
    }
}
