// Stand-in for the Unity engine's touch input and screen: the host sets them each frame. Not the engine.
namespace UnityEngine {
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input {
        // This frame's touches, given by the host.
        public static Touch[] touches = new Touch[0];

        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index) {
            return touches[index];
        }
    }

    public static class Screen {
        public static int height;
    }
}
