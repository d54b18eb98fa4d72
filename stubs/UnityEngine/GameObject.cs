// Stand-in for the Unity engine's objects and components: GameObject, Component, Behaviour, MonoBehaviour,
// Transform, Collider, Time, Debug and the attributes the scripts use. Only the members that the game's
// scripts, the example and the tests call; no engine beyond what lets the scripts run.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public class GameObject
    {
        private readonly List<Component> _components = new List<Component>();

        public string name;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            EngineLoop.Register(this);
        }

        // Adds first the components that T's RequireComponent attributes name, then T, and calls its Awake.
        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if(GetComponent(required.m_Type0) == null)
                    AddComponent(required.m_Type0);
            }

            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            _components.Add(component);
            EngineLoop.Invoke(component, "Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return _components.Find(type.IsInstanceOfType);
        }

        internal List<Component> GetComponents()
        {
            return _components;
        }

        // Calls the named method, private ones too, on every behaviour of this object, as an animation event does.
        public void SendMessage(string methodName)
        {
            foreach (var component in _components.ToArray())
            {
                if(component is MonoBehaviour)
                    EngineLoop.Invoke(component, methodName);
            }
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return EngineLoop.FindWithTag(tag);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        // There is no hierarchy here, so only the object itself is searched.
        public T GetComponentInChildren<T>(bool includeInactive) { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StopAllCoroutines() { EngineLoop.StopCoroutines(this); }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    /// <summary>
    /// Position and a rotation kept as Euler angles in degrees (pitch x, yaw y); roll is not applied.
    /// </summary>
    public class Transform : Component
    {
        private Vector3 _eulerAngles;

        public Vector3 position;

        public Vector3 eulerAngles
        {
            get { return _eulerAngles; }
            set { _eulerAngles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        public Vector3 forward { get { return Rotate(Vector3.forward, _eulerAngles.x, _eulerAngles.y); } }

        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            var yaw = Math.Atan2(d.x, d.z) * 180.0 / Math.PI;
            var pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180.0 / Math.PI;
            eulerAngles = new Vector3((float)pitch, (float)yaw, 0f);
        }

        // World direction to local: the rotation undone, yaw first, then pitch.
        public Vector3 InverseTransformDirection(Vector3 direction)
        {
            var yaw = -_eulerAngles.y * Math.PI / 180.0;
            var pitch = -_eulerAngles.x * Math.PI / 180.0;
            var unYawed = new Vector3((float)(direction.x * Math.Cos(yaw) + direction.z * Math.Sin(yaw)), direction.y, (float)(-direction.x * Math.Sin(yaw) + direction.z * Math.Cos(yaw)));
            return new Vector3(unYawed.x, (float)(unYawed.y * Math.Cos(pitch) - unYawed.z * Math.Sin(pitch)), (float)(unYawed.y * Math.Sin(pitch) + unYawed.z * Math.Cos(pitch)));
        }

        private static Vector3 Rotate(Vector3 v, float pitchDegrees, float yawDegrees)
        {
            var pitch = pitchDegrees * Math.PI / 180.0;
            var yaw = yawDegrees * Math.PI / 180.0;
            var y = v.y * Math.Cos(pitch) - v.z * Math.Sin(pitch);
            var z = v.y * Math.Sin(pitch) + v.z * Math.Cos(pitch);
            return new Vector3((float)(v.x * Math.Cos(yaw) + z * Math.Sin(yaw)), (float)y, (float)(-v.x * Math.Sin(yaw) + z * Math.Cos(yaw)));
        }

        private static float Wrap(float degrees)
        {
            degrees %= 360f;
            return degrees < 0f ? degrees + 360f : degrees;
        }
    }
}
