/*
 * Wander state of the timid animal. On entry it asks SafetyInput for a random reachable point
 * within the walk radius and sends the NavMeshAgent there. Each frame it drives the forward
 * animation from the agent's velocity and checks for a threat before checking for arrival. On exit
 * it stops the agent and clears its path. Both the fleeing flag, set by a noise or a hit, and
 * FindEnemy send it to Flee, while coming within the stopping distance of the point sends it back
 * to Wait.
 */
namespace Core.Character.AI
{
    using UnityEngine;
    using UnityEngine.AI;
    using FSM;

    /// <summary>
    /// Wandering state of the timid animal: walks to a random nearby point and returns to Wait on arrival,
    /// or flees from a threat.
    /// </summary>
    [System.Serializable]
    public class AnimalSafetyWalk : FSMState<SafetyInput, SafetyInput.States>
    {
        [SerializeField]
        private float _walkRadius = 5f;

        [SerializeField]
        private float _stoppingDistance = 1f;

        [SerializeField]
        private float _maxCatchRadius = 10f;

        [SerializeField]
        private float _minCatchRadius = 3f;

        [SerializeField]
        private float _FOVAngle = 60f;

        /// <summary>
        /// This is the destination chosen on entry, and Execute measures arrival against it.
        /// </summary>
        private Vector3 _navPoint;
        private Transform _selfTrans;
        private NavMeshAgent _navMeshAgent;
        private Animator _anim;

        //------------------------------------------------------------------
        public override SafetyInput.States StateID { get { return SafetyInput.States.Walk; } }

        //------------------------------------------------------------------
        public override void Enter()
        {
            // These are cached first so they are set even when Enter returns early.
            _selfTrans = _entity.GetSelfTransform();
            _navMeshAgent = _entity.GetNavMeshAgent();
            _anim = _entity.GetAnimator();

            // With no reachable point the animal goes back to Wait.
            if(!_entity.GetRandomNavPoint(_walkRadius, out _navPoint))
            {
                _entity.ChangeState(SafetyInput.States.Wait);
                return;
            }

            _navMeshAgent.ResetPath();
            _navMeshAgent.SetDestination(_navPoint);
            _navMeshAgent.isStopped = false;
        }

        //------------------------------------------------------------------
        public override void Execute()
        {
            var localVelocity = _selfTrans.InverseTransformDirection(_navMeshAgent.velocity);
            // The clamp to ±0.5, half the ±1 range the flee state uses, holds Vert at walking
            // values; a forward speed of 2 gives 0.5.
            _anim.SetFloat(AnimatorHashes.Vert, Mathf.Clamp(localVelocity.z, -0.5f, 0.5f));

            // The threat check comes before the arrival check, so a threat wins over returning to
            // Wait in the same frame.
            if(_entity.GetFleed() || _entity.FindEnemy(_minCatchRadius, _maxCatchRadius, _FOVAngle))
            {
                _entity.ChangeState(SafetyInput.States.Flee);
                return;
            }

            // Squared distances avoid a square root: with a stopping distance of 1, a point 0.8
            // away gives 0.64 < 1 and counts as arrived.
            if(Vector3.SqrMagnitude(_navPoint - _selfTrans.position) < _stoppingDistance * _stoppingDistance)
                _entity.ChangeState(SafetyInput.States.Wait);
        }

        //------------------------------------------------------------------
        public override void Exit()
        {
            // Stopping and clearing the path leaves the agent idle for whichever state follows.
            _navMeshAgent.isStopped = true;
            _navMeshAgent.ResetPath();
        }
    }
}
