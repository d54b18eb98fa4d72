namespace Core.Character.AI
{
    using UnityEngine;
    using UnityEngine.AI;

    /// <summary>
    /// SafetyInput's rules for finding a random reachable point and for spotting the target, shared by the
    /// controllers written after it.
    /// </summary>
    public static class AISenses
    {
        //------------------------------------------------------------------
        public static bool GetRandomNavPoint(Transform selfTrans, float radius, float minHeight, out Vector3 newRandomPos)
        {
            // On every failure the result is false and the out value is the current position.
            newRandomPos = selfTrans.position;

            var currentPos = selfTrans.position;
            var tempPos = currentPos + Random.insideUnitSphere * radius;
            NavMeshHit newNavHit;
            if(!NavMesh.SamplePosition(tempPos, out newNavHit, radius * 2f, NavMesh.AllAreas))
                return false;

            if(newNavHit.position.y < minHeight)
                return false;

            NavMeshHit selfNavHit;
            if(!NavMesh.SamplePosition(currentPos, out selfNavHit, 15f, NavMesh.AllAreas))
                return false;

            NavMeshPath navMeshPath = new NavMeshPath();
            NavMesh.CalculatePath(selfNavHit.position, newNavHit.position, NavMesh.AllAreas, navMeshPath);
            if(navMeshPath.status != NavMeshPathStatus.PathComplete)
                return false;

            newRandomPos = newNavHit.position;
            return true;
        }

        //------------------------------------------------------------------
        public static bool FindEnemy(Transform selfTrans, Transform targetTrans, float minCatchRadius, float maxCatchRadius, float FOVAngle)
        {
            // Inside the minimum radius facing is ignored; beyond it the target must be within the maximum
            // radius and the view angle.
            var distanceSqr = Vector3.SqrMagnitude(targetTrans.position - selfTrans.position);
            if(distanceSqr < minCatchRadius * minCatchRadius)
                return true;

            return distanceSqr < maxCatchRadius * maxCatchRadius && PG.InFOV.IsInFOVInAngles(selfTrans, targetTrans, FOVAngle);
        }
    }
}
