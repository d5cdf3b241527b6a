/*
 * Declares a module over MonsterAttackCityDB whose Init does nothing.
 */
using com.fentavan.mvc;
using Script.core.fairy;

namespace game
{
    public class MonsterAttackCityModule : FairyBaseModule<MonsterAttackCityDB>
    {
        public override void Init()
        {

        }
    }
}
