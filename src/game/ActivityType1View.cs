/*
 * Reuses the sign-in view unchanged under its own type name, so activity type 1 can open it.
 */
using Google.Protobuf.Collections;
using FairyGUI;
using game.proto;
using Script.core.u3d.tick;
using game.common;

namespace game
{
    public class ActivityType1View : ActivityType2View
    {

        public static readonly string Name = typeof(ActivityType1View).FullName;

        public ActivityType1View()
        {
        }
    }
}
