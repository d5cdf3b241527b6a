/*
 * A module whose Init override is empty, so it sets nothing up.
 */
using game.protocol;
using Script.core.fairy;
using UnityEngine;

namespace game.module.common
{
    public class CommonModule : FairyBaseModule<object>
    {
        public override void Init()
        {
            
        }
    }
}
