/*
 * Despite the class name, this is HumanoidInput's Walk state. It picks a random reachable point
 * within _walkRadius and moves there with its own speed and move style. It switches to Idle on
 * arrival and to Attack on detection or aggression. If no point is found, it goes straight to
 * Idle. Exit stops the agent and clears its path.
 */
namespace Core.Character.AI
{
    using UnityEngine;
    using UnityEngine.AI;
    using FSM;
    
    [System.Serializable]
    public class WaitState : FSMState<HumanoidInput, HumanoidInput.States>
    {
        [SerializeField]
        private float _walkRadius = 25f;
        
        [SerializeField]
        private float _stoppingDistance = 2f;
        
        [SerializeField]
        private Vector3 _lookAtOffset = Vector3.up;
        
        [SerializeField]
        private float _maxCatchRadius = 12f;
        
        [SerializeField]
        private float _minCatchRadius = 0.5f;
        
        [SerializeField]
        private float _FOVAngle = 60f;
        
        [SerializeField]
        private MoveStyle _moveStyle = MoveStyle.Walk;
        
        [SerializeField]
        private float _moveSpeed = 2.25f;
        
        private Vector3 _navPoint;
        private Transform _selfTrans;
        private Transform _targetTrans;
        private NavMeshAgent _navMeshAgent;
        
        //------------------------------------------------------------------
        public override HumanoidInput.States StateID
        {
            // The id is Walk, so IdleState's ChangeState(Walk) lands in this state.
            get { return HumanoidInput.States.Walk; }
        }

        //------------------------------------------------------------------
        public override void Enter()
        {
            _selfTrans = _entity.GetSelfTransform();
            _targetTrans = _entity.GetTargetTransform();
            _navMeshAgent = _entity.GetNavMeshAgent();

            // On failure it returns before setting a destination, speed or move style.
            if(!_entity.GetRandomNavPoint(_walkRadius, out _navPoint))
            {
                _entity.ChangeState(HumanoidInput.States.Idle);
                return;
            }

            _navMeshAgent.SetDestination(_navPoint);
            // Idle's Exit left the agent stopped, so it is released here.
            _navMeshAgent.isStopped = false;
            // The speed is written to both the animator and the agent so they match.
            _entity.GetAnim().SetFloat(AnimatorHashes.MoveSpeed, _moveSpeed);
            _navMeshAgent.speed = _moveSpeed;
            _entity.GetMoveStyleManager().SetMoveStyle(_moveStyle);
        }

        //------------------------------------------------------------------
        public override void Execute()
        {
            Vector2 direction = Vector2.zero;
            Vector3 localVelocity = _selfTrans.InverseTransformDirection(_navMeshAgent.velocity);
            direction.x = localVelocity.x;
            direction.y = localVelocity.z;
            
            var lookTarget = _entity.GetCharacterMover().GetTargetPos();
            var koef = Time.deltaTime * _navMeshAgent.angularSpeed;
            // The look target is eased toward the destination raised by the offset, so the
            // character looks where it is heading.
            lookTarget = Vector3.Lerp(lookTarget, _navPoint + _lookAtOffset, koef);
            _entity.GetCharacterMover().SetMoveInputs(direction, lookTarget, true);
            
            var sqrDistanceToNavPoint = Vector3.SqrMagnitude(_navPoint - _selfTrans.position);
            // With the default of 2, arrival means being within 2 units (squared distance below
            // 4).
            if(sqrDistanceToNavPoint < _stoppingDistance * _stoppingDistance)
                _entity.ChangeState(HumanoidInput.States.Idle);

            // Neither check returns. If arrival and detection happen on the same frame, the Attack
            // call comes last.
            var isEnemy = _entity.FindEnemy(_minCatchRadius, _maxCatchRadius, _FOVAngle);
            var isAgressive = _entity.GetIsAgressive();
            if(isEnemy || isAgressive)
                _entity.ChangeState(HumanoidInput.States.Attack);
        }

        //------------------------------------------------------------------
        public override void Exit()
        {
            _navMeshAgent.isStopped = true;
            _navMeshAgent.ResetPath();
        }
    }
}
