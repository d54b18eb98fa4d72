// Stand-in for the Unity engine's player loop and scene: it keeps the scene's objects and runs their
// behaviours frame by frame (Start, Update, coroutines, agents, animators, OnAnimatorIK), and sets
// serialized fields as a scene file does. Not the engine.
namespace UnityEngine
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using UnityEngine.AI;

    public static class EngineLoop
    {
        private const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static readonly List<GameObject> _objects = new List<GameObject>();
        private static readonly HashSet<Component> _started = new HashSet<Component>();
        private static readonly List<KeyValuePair<Component, IEnumerator>> _coroutines = new List<KeyValuePair<Component, IEnumerator>>();

        internal static void Register(GameObject gameObject)
        {
            _objects.Add(gameObject);
        }

        internal static GameObject FindWithTag(string tag)
        {
            return _objects.Find(o => o.tag == tag);
        }

        // Ends every coroutine that the behaviour runs.
        internal static void StopCoroutines(Component owner)
        {
            _coroutines.RemoveAll(c => c.Key == owner);
        }

        // Empties the scene and restarts the clock, for a new scene.
        public static void Clear()
        {
            _objects.Clear();
            _started.Clear();
            _coroutines.Clear();
            Time.time = 0f;
            Time.deltaTime = 0f;
        }

        // Advances the scene by one frame of deltaTime seconds.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var coroutines = _coroutines.ToArray();
            var behaviours = new List<Behaviour>();
            foreach (var gameObject in _objects.ToArray())
            {
                foreach (var component in gameObject.GetComponents().ToArray())
                {
                    if(component is Behaviour && ((Behaviour)component).enabled)
                        behaviours.Add((Behaviour)component);
                }
            }

            foreach (var behaviour in behaviours)
            {
                if(behaviour is MonoBehaviour && _started.Add(behaviour))
                {
                    var coroutine = Invoke(behaviour, "Start") as IEnumerator;
                    if(coroutine != null && coroutine.MoveNext())
                        _coroutines.Add(new KeyValuePair<Component, IEnumerator>(behaviour, coroutine));
                }
            }

            foreach (var behaviour in behaviours)
            {
                if(behaviour is MonoBehaviour)
                    Invoke(behaviour, "Update");
            }

            foreach (var coroutine in coroutines)
            {
                if(_coroutines.Contains(coroutine) && !coroutine.Value.MoveNext())
                    _coroutines.Remove(coroutine);
            }

            foreach (var behaviour in behaviours)
            {
                if(behaviour is NavMeshAgent)
                    ((NavMeshAgent)behaviour).Move(deltaTime);
            }

            foreach (var behaviour in behaviours)
            {
                var animator = behaviour as Animator;
                if(animator == null)
                    continue;
                animator.ConsumeTriggers();
                foreach (var component in animator.gameObject.GetComponents().ToArray())
                {
                    if(component is MonoBehaviour)
                        Invoke(component, "OnAnimatorIK", 0);
                }
            }
        }

        // Sets a field, private or in a base class, by its path of names ("_deadState._collider"), as a scene
        // file sets a serialized field.
        public static void SetSerializedField(object target, string fieldPath, object value)
        {
            var names = fieldPath.Split('.');
            for (var i = 0; i < names.Length - 1; i++)
                target = FindField(target, names[i]).GetValue(target);
            FindField(target, names[names.Length - 1]).SetValue(target, value);
        }

        private static FieldInfo FindField(object target, string fieldName)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(fieldName, AnyInstance);
                if(field != null)
                    return field;
            }
            throw new MissingFieldException(target.GetType().Name, fieldName);
        }

        // Calls a method of the component's class or its bases by name, private too; null when it has none.
        internal static object Invoke(Component component, string methodName, params object[] arguments)
        {
            for (var type = component.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethod(methodName, AnyInstance);
                if(method != null && method.GetParameters().Length == arguments.Length)
                {
                    try
                    {
                        return method.Invoke(component, arguments);
                    }
                    catch (TargetInvocationException exception)
                    {
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                    }
                }
            }
            return null;
        }
    }
}
