/*
 * Declares an empty BuffConst class in the game namespace, with no members.
 */
using UnityEngine;

namespace game
{
    public class BuffConst
    {
    }
}
