/*
 * Declares PointMoveAction, an empty class in the action namespace.
 */
using UnityEngine;

namespace com.fentavan.game.action {

    public class PointMoveAction
    {
    }
}
