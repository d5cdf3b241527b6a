/*
 * Module over FightDB whose Init override does nothing.
 */
using Script.core.fairy;
using XLua;

namespace game
{
  [Hotfix]
  public class FightModule : FairyBaseModule<FightDB>
  {
    public override void Init()
    {
    }
  }
}
