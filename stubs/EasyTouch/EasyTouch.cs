// Stand-in for the EasyTouch touch-input library (HedgehogTeam.EasyTouch and its ETC controls).
// There is no touch device here: the gesture events exist for the game to subscribe to, and
// nothing raises them. Only the members the game names.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace HedgehogTeam.EasyTouch
{
    public class EasyTouch
    {
        public delegate void PinchHandler(Gesture gesture);
        public delegate void TouchUpHandler(Gesture gesture);

        public static event PinchHandler On_Pinch;
        public static event TouchUpHandler On_TouchUp;

        public static EasyTouch instance { get; } = new EasyTouch();

        public List<ECamera> touchCameras = new List<ECamera>();

        public enum EvtType { }
        public enum GestureType { }
        public enum SwipeDirection { }
        public enum GesturePriority { }
        public enum DoubleTapDetection { }
        public enum TwoFingerPickMethod { }
    }

    public class ECamera
    {
        public Camera camera;
        public bool guiCamera;

        public ECamera(Camera cam, bool gui)
        {
            camera = cam;
            guiCamera = gui;
        }
    }

    public class Gesture
    {
        public float deltaPinch;
    }

    public class Finger
    {
    }

    public class EasyTouchTrigger
    {
        public class EasyTouchReceiver
        {
        }
    }

    // Drag component: its events fire when a drag of its object starts and ends.
    public class QuickDrag : MonoBehaviour
    {
        public class OnDragStart : UnityEvent<Gesture> { }
        public class OnDragEnd : UnityEvent<Gesture> { }

        public OnDragStart onDragStart = new OnDragStart();
        public OnDragEnd onDragEnd = new OnDragEnd();
    }
}

public class ETCBase
{
    public enum ControlType { }
    public enum DPadAxis { }
}

public class ETCInput { }

public class ETCJoystick : ETCBase { }

public class ETCDPad : ETCBase { }

public class ETCTouchPad : ETCBase { }

public class ETCButton : ETCBase { }
