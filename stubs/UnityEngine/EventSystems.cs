// Stand-in for the Unity engine's event system: the host marks which pointers are over UI. Not the engine.
using System.Collections.Generic;

namespace UnityEngine.EventSystems {
    public class EventSystem : MonoBehaviour {
        public static EventSystem current;
        // Pointer ids that the host has marked as over UI.
        public HashSet<int> pointersOverUI = new HashSet<int>();

        public bool IsPointerOverGameObject(int pointerId) {
            return pointersOverUI.Contains(pointerId);
        }
    }
}

// Nothing in UnityEngine.UI is called; AdsType's using needs only the namespace.
namespace UnityEngine.UI {
}
