// Stand-in for the Unity engine's objects, components and transforms: only what the scripts and a
// host call. Not the engine.
using System.Collections.Generic;
using System.Numerics;
using System.Reflection;

namespace UnityEngine {
    public enum Space { World }

    public class GameObject {
        private List<Component> components = new List<Component>();

        public Transform transform { get; } = new Transform();

        // Calls the new component's Awake, as Unity does.
        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        // Calls the method on each component that has it, private ones too.
        public void SendMessage(string methodName) {
            foreach (Component component in components) {
                Call(component, methodName);
            }
        }

        private static void Call(Component component, string methodName) {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, null);
        }
    }

    public class Component {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class MonoBehaviour : Component {
    }

    public class Transform {
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        private Quaternion rotation = Quaternion.Identity;

        // Read back in Unity's order (z, then x, then y), in degrees from 0 to 360.
        public Vector3 eulerAngles {
            get {
                Matrix4x4 m = Matrix4x4.CreateFromQuaternion(rotation);
                float x = System.MathF.Atan2(-m.M32, System.MathF.Sqrt(m.M12 * m.M12 + m.M22 * m.M22));
                if (System.MathF.Abs(m.M32) > 0.99999f) {
                    // Straight up or down, y and z turn about the same axis: z is taken as 0.
                    return Degrees(x, System.MathF.Atan2(-m.M13, m.M11), 0);
                }
                return Degrees(x, System.MathF.Atan2(m.M31, m.M33), System.MathF.Atan2(m.M12, m.M22));
            }
        }

        // The turn applies z, then x, then y; in world space it comes before the current rotation.
        public void Rotate(Vector3 eulers, Space relativeTo) {
            float toRadians = System.MathF.PI / 180;
            rotation = Quaternion.CreateFromYawPitchRoll(eulers.y * toRadians, eulers.x * toRadians, eulers.z * toRadians) * rotation;
        }

        private static Vector3 Degrees(float x, float y, float z) {
            float toDegrees = 180 / System.MathF.PI;
            return new Vector3((x * toDegrees + 360) % 360, (y * toDegrees + 360) % 360, (z * toDegrees + 360) % 360);
        }
    }
}
