namespace PG
{
    using UnityEngine;

    /// <summary>
    /// Field-of-view test: whether a target lies within a view angle around a transform's forward.
    /// </summary>
    public static class InFOV
    {
        //------------------------------------------------------------------
        public static bool IsInFOVInAngles(Transform self, Transform target, float angle)
        {
            // angle is the whole field of view, so the target may lie up to half of it to either side.
            var toTarget = target.position - self.position;
            return Vector3.Angle(self.forward, toTarget) <= angle * 0.5f;
        }
    }
}
