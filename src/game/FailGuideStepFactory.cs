/*
 * Maps a guide type to a new step: 1 level-up, 2 purify, 3 awake, 4 equipment, 5 intensify, 6
 * advance; any other value returns null.
 */
using XLua;

namespace game
{
  [Hotfix]
  [LuaCallCSharp]
  public class FailGuideStepFactory
  {
    public static IFGuideStep CreateGuideStep(int type)
    {
      switch (type)
      {
        case 1:
          return new FGuideHeroLvUp();
        case 2:
          return new FGuideHeroPurifi();
        case 3:
          return new FGuideHeroAwake();
        case 4:
          return new FGuideHeroEquip();
        case 5:
          return new FGuideHeroEquipIntensify();
        case 6:
          return new FGuideHeroEquipAdvance();
        default:
          return null;
      }
    }
  }
}
