/*
 * Wandering state for the UnSafetyInput machine. On entry it asks the entity for a random
 * reachable NavMesh point around the animal and sends the agent there. If no point is found, it
 * falls back to Wait. Each frame it drives the forward-speed parameter, switches to Attack on
 * aggression or detection, and switches to Wait on arrival. Exit stops the agent and clears its
 * path.
 */
namespace Core.Character.AI
{
    using UnityEngine;
    using UnityEngine.AI;
    using FSM;
    
    [System.Serializable]
    public class AnimalUnsafetyWalk : FSMState<UnSafetyInput, UnSafetyInput.States>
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
        
        private Vector3 _navPoint;
        private Transform _selfTrans;
        private Transform _targetTrans;
        private NavMeshAgent _navMeshAgent;
        private Animator _anim;

        //------------------------------------------------------------------
        public override UnSafetyInput.States StateID { get { return UnSafetyInput.States.Walk; } }
        
        //------------------------------------------------------------------
        public override void Enter()
        {
            _selfTrans = _entity.GetSelfTransform();
            _targetTrans = _entity.GetTargetTransform();
            _navMeshAgent = _entity.GetNavMeshAgent();
            _anim = _entity.GetAnimator();

            // On failure it switches to Wait and returns before touching the agent, so no
            // destination is set.
            if(!_entity.GetRandomNavPoint(_walkRadius, out _navPoint))
            {
                _entity.ChangeState(UnSafetyInput.States.Wait);
                return;
            }
            
            // The old path is cleared before the new destination is set. The agent is then
            // released, since the Exit of Attack and Walk leave it stopped.
            _navMeshAgent.isStopped = true;
            _navMeshAgent.ResetPath();

            _navMeshAgent.SetDestination(_navPoint);
            _navMeshAgent.isStopped = false;
        
            _entity.SetAgressive(false);
        }

        //------------------------------------------------------------------
        public override void Execute()
        {
            Vector2 direction = Vector2.zero;
            Vector3 localVelocity = _selfTrans.InverseTransformDirection(_navMeshAgent.velocity);
            direction.x = localVelocity.x;
            direction.y = localVelocity.z;
            
            // Clamped to ±0.5, half the range the attack state allows, so wandering drives the
            // animation at most half as far.
            _anim.SetFloat(AnimatorHashes.Vert, Mathf.Clamp(direction.y, -0.5f, 0.5f));

            // The distance is computed here but used only after the attack check, so detection
            // takes precedence over arrival.
            var sqrDistanceToNavPoint = Vector3.SqrMagnitude(_navPoint - _selfTrans.position);
            
            if(_entity.GetAgressive() || _entity.FindEnemy(_minCatchRadius, _maxCatchRadius, _FOVAngle))
            {
                _entity.ChangeState(UnSafetyInput.States.Attack);
                return;
            }
            
            // With the default of 1, arrival means being within 1 unit (squared distance below 1).
            if(sqrDistanceToNavPoint < _stoppingDistance * _stoppingDistance)
            {
                _entity.ChangeState(UnSafetyInput.States.Wait);
                return;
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
