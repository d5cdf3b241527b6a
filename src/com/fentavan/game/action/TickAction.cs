/*
 * TickAction is an action holding movement target state. SetEndPoint records the destination point
 * and speed. endDistance defaults to 10, and currentDir is not set here.
 */
using UnityEngine;

namespace com.fentavan.game.action {
    public class TickAction : BasicAction {

        protected Vector2 endPoint;

        protected int speed;

        protected int currentDir;

        protected int endDistance;

        public TickAction() {
            endDistance = 10;
        }

        public void SetEndPoint(int x, int y, int speed) {
            endPoint.x = x;
            endPoint.y = y;
            this.speed = speed;
        }

    }
}
