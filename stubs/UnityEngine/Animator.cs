// Stand-in for the Unity engine's Animator: it only keeps the parameters and the look-at values that the
// scripts set, so that they can be read back. No animation is played.
namespace UnityEngine
{
    using System.Collections.Generic;

    public class Animator : Behaviour
    {
        private readonly Dictionary<int, float> _floats = new Dictionary<int, float>();
        private readonly Dictionary<int, bool> _bools = new Dictionary<int, bool>();
        private readonly HashSet<int> _triggers = new HashSet<int>();
        private float _lookAtWeight;
        private Vector3 _lookAtPosition;

        public static int StringToHash(string name) { return name.GetHashCode(); }

        public void SetFloat(int id, float value) { _floats[id] = value; }

        // Eases the value toward the target, reaching it in about dampTime.
        public void SetFloat(int id, float value, float dampTime, float deltaTime)
        {
            var current = GetFloat(id);
            SetFloat(id, dampTime <= 0f ? value : current + (value - current) * Mathf.Clamp01(deltaTime / dampTime));
        }

        public float GetFloat(int id) { float value; return _floats.TryGetValue(id, out value) ? value : 0f; }

        public void SetBool(string name, bool value) { SetBool(StringToHash(name), value); }
        public void SetBool(int id, bool value) { _bools[id] = value; }

        // A trigger reads as true until the next frame's animation step consumes it.
        public bool GetBool(string name) { return GetBool(StringToHash(name)); }
        public bool GetBool(int id) { bool value; return _triggers.Contains(id) || (_bools.TryGetValue(id, out value) && value); }

        public void SetTrigger(string name) { _triggers.Add(StringToHash(name)); }

        public void SetLookAtWeight(float weight, float bodyWeight = 0f, float headWeight = 1f, float eyesWeight = 0f, float clampWeight = 0.5f) { _lookAtWeight = weight; }
        public void SetLookAtPosition(Vector3 lookAtPosition) { _lookAtPosition = lookAtPosition; }

        public float GetLookAtWeight() { return _lookAtWeight; }
        public Vector3 GetLookAtPosition() { return _lookAtPosition; }

        internal void ConsumeTriggers() { _triggers.Clear(); }
    }
}
