namespace Core.Character.AI
{
    using UnityEngine;
    using UnityEngine.AI;
    using FSM;

    /// <summary>
    /// Fleeing state of the timid animal: runs to a point on the NavMesh away from the target, and calms
    /// down once a safe distance from it or on arrival.
    /// </summary>
    [System.Serializable]
    public class AnimalSafetyFlee : FSMState<SafetyInput, SafetyInput.States>
    {
        [SerializeField]
        private float _fleeDistance = 20f;

        [SerializeField]
        private float _safeDistance = 15f;

        [SerializeField]
        private float _stoppingDistance = 1f;

        private Vector3 _navPoint;
        private Transform _selfTrans;
        private NavMeshAgent _navMeshAgent;
        private Animator _anim;

        //------------------------------------------------------------------
        public override SafetyInput.States StateID { get { return SafetyInput.States.Flee; } }

        //------------------------------------------------------------------
        public override void Enter()
        {
            _selfTrans = _entity.GetSelfTransform();
            _navMeshAgent = _entity.GetNavMeshAgent();
            _anim = _entity.GetAnimator();

            // The flag makes SafetyInput switch the agent to the run speed.
            _entity.SetFleed(true);

            var away = _selfTrans.position - _entity.GetTargetTransform().position;
            away.y = 0f;
            NavMeshHit hit;
            NavMesh.SamplePosition(_selfTrans.position + away.normalized * _fleeDistance, out hit, _fleeDistance, NavMesh.AllAreas);
            // Where nothing is found, the point is the sampled one anyway and the agent goes as far as it can.
            _navPoint = hit.position;
            _navMeshAgent.ResetPath();
            _navMeshAgent.SetDestination(_navPoint);
            _navMeshAgent.isStopped = false;
        }

        //------------------------------------------------------------------
        public override void Execute()
        {
            var localVelocity = _selfTrans.InverseTransformDirection(_navMeshAgent.velocity);
            _anim.SetFloat(AnimatorHashes.Vert, Mathf.Clamp(localVelocity.z, -1f, 1f));

            var isSafe = Vector3.SqrMagnitude(_entity.GetTargetTransform().position - _selfTrans.position) >= _safeDistance * _safeDistance;
            var isArrived = Vector3.SqrMagnitude(_navPoint - _selfTrans.position) < _stoppingDistance * _stoppingDistance;
            if(isSafe || isArrived)
            {
                _entity.SetFleed(false);
                _entity.ChangeState(SafetyInput.States.Wait);
            }
        }

        //------------------------------------------------------------------
        public override void Exit()
        {
            _navMeshAgent.isStopped = true;
            _navMeshAgent.ResetPath();
        }
    }
}
