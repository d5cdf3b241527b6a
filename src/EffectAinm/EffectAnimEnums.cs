/*
 * Enumerations that choose the audio channel, the anchor position and the set of fighters that an
 * effect animation acts on.
 */
namespace EffectAinm
{
    public enum AudioClipType
    {
        effect = 0,
        bgm = 1,
        voice = 2,
    }

    public enum EffectPosition
    {
        /// <summary>
        /// The values are grouped in hundreds: the attacker side is 1 to 10, the attacked side is
        /// 101 to 110, and the scene is 201.
        /// </summary>
        None = 0,
        AttackerPosition = 1,
        AttackerHitPoint = 2,
        AttackerHeadPoint = 3,
        AttackerFootPoint = 4,
        AttackerCampCenter = 10,
        BeAttackerPosition = 101,
        BeAttackerHitPoint = 102,
        BeAttackerHeadPoint = 103,
        BeAttackerFootPoint = 104,
        BeAttackerCampCenter = 110,
        SceneCenter = 201,
    }

    public enum EffectTarget
    {
        None = 0,
        Attacker = 1,
        AttackerCampFighters = 10,
        BeAttacker = 100,
        BeAttackerCampFighters = 101,
        AllFighters = 999,
    }
}
