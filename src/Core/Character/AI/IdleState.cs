/*
 * Idle state for the HumanoidInput machine. On entry it applies its own move speed and move style
 * and starts a timer. Each frame it passes the agent's local velocity to the CharacterMover and
 * eases the look target toward a point straight ahead. After the waiting time it switches to Walk,
 * and on detection or aggression it switches to Attack. Exit stops the agent and clears its path.
 */
namespace Core.Character.AI
{
    using UnityEngine;
    using UnityEngine.AI;
    using FSM;
    
    [System.Serializable]
    public class IdleState : FSMState<HumanoidInput, HumanoidInput.States>
    {
        [SerializeField]
        private Vector3 _lookAtOffset = Vector3.up;
        [SerializeField]
        private float _maxCatchRadius = 12f;
        
        [SerializeField]
        private float _minCatchRadius = 0.5f;
        
        [SerializeField]
        private float _FOVAngle = 45f;
        
        [SerializeField]
        private float _waitingTime = 20f;
        
        [SerializeField]
        private MoveStyle _moveStyle = MoveStyle.Walk;
        
        [SerializeField]
        private float _moveSpeed = 2.25f;
        
        private Transform _selfTrans;
        private Transform _targetTrans;
        private NavMeshAgent _navMeshAgent;
        private float _timer;
        
        //------------------------------------------------------------------
        public override HumanoidInput.States StateID { get { return HumanoidInput.States.Idle; } }
        
        //------------------------------------------------------------------
        public override void Enter()
        {
            _selfTrans = _entity.GetSelfTransform();
            _targetTrans = _entity.GetTargetTransform();
            _navMeshAgent = _entity.GetNavMeshAgent();
            
            // The speed is written to both the animator and the agent so they match, for example
            // the default of 2.25.
            _entity.GetAnim().SetFloat(AnimatorHashes.MoveSpeed, _moveSpeed);
            _navMeshAgent.speed = _moveSpeed;
            _entity.GetMoveStyleManager().SetMoveStyle(_moveStyle);
            _timer = Time.time;
        }
        
        //------------------------------------------------------------------
        public override void Execute()
        {
            Vector2 direction = Vector2.zero;
            Vector3 localVelocity = _selfTrans.InverseTransformDirection(_navMeshAgent.velocity);
            direction.x = localVelocity.x;
            direction.y = localVelocity.z;
            
            var lookTarget = _entity.GetCharacterMover().GetTargetPos();
            // The point lies 10 units straight ahead, raised by _lookAtOffset (1 unit up by
            // default).
            var forwardPoint = _selfTrans.position + _selfTrans.forward * 10f + _lookAtOffset;
            // Example: at 60 fps with an angularSpeed of 120, the factor is about 2, and
            // Vector3.Lerp clamps it to 1, so the look target snaps to the forward point.
            var koef = Time.deltaTime * _navMeshAgent.angularSpeed;
            lookTarget = Vector3.Lerp(lookTarget, forwardPoint, koef);
            _entity.GetCharacterMover().SetMoveInputs(direction, lookTarget, true);
            
            // Neither check returns. If the timer has expired and an enemy is found on the same
            // frame, ChangeState is called twice, and the Attack call comes last.
            if(Time.time - _timer > _waitingTime)
                _entity.ChangeState(HumanoidInput.States.Walk);
            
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
