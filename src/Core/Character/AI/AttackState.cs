namespace Core.Character.AI
{
    using UnityEngine;
    using FSM;

    /// <summary>
    /// The humanoid's attack: runs after the target on the agent, faces it, and holds the attack input while
    /// within the attack distance, where it stops.
    /// </summary>
    [System.Serializable]
    public class AttackState : FSMState<HumanoidInput, HumanoidInput.States>
    {
        [SerializeField]
        private float _attackDistance = 2.5f;

        [SerializeField]
        private float _stoppingDistance = 2f;

        [SerializeField]
        private Vector3 _lookAtOffset = Vector3.up * 1.5f;

        [SerializeField]
        private MoveStyle _moveStyle = MoveStyle.Run;

        [SerializeField]
        private float _moveSpeed = 4f;

        //------------------------------------------------------------------
        public override HumanoidInput.States StateID { get { return HumanoidInput.States.Attack; } }

        //------------------------------------------------------------------
        public override void Enter()
        {
            _entity.GetAnim().SetFloat(AnimatorHashes.MoveSpeed, _moveSpeed);
            _entity.GetNavMeshAgent().speed = _moveSpeed;
            _entity.GetMoveStyleManager().SetMoveStyle(_moveStyle);
        }

        //------------------------------------------------------------------
        public override void Execute()
        {
            var selfTrans = _entity.GetSelfTransform();
            var targetTrans = _entity.GetTargetTransform();
            var navMeshAgent = _entity.GetNavMeshAgent();

            // The agent stands within the stopping distance, and the attack input is held a little farther
            // out, within the attack distance, so that it does not flicker as the target moves.
            var sqrDistanceToTarget = Vector3.SqrMagnitude(targetTrans.position - selfTrans.position);
            var isInRange = sqrDistanceToTarget < _attackDistance * _attackDistance;
            navMeshAgent.SetDestination(targetTrans.position);
            navMeshAgent.isStopped = sqrDistanceToTarget < _stoppingDistance * _stoppingDistance;

            var localVelocity = selfTrans.InverseTransformDirection(navMeshAgent.velocity);
            var direction = new Vector2(localVelocity.x, localVelocity.z);
            _entity.GetCharacterMover().SetMoveInputs(direction, targetTrans.position + _lookAtOffset, true);
            _entity.GetCharacterAttacker().SetAttackInputs(isInRange);
        }

        //------------------------------------------------------------------
        public override void Exit()
        {
            _entity.GetCharacterAttacker().SetAttackInputs(false);
            _entity.GetNavMeshAgent().isStopped = true;
            _entity.GetNavMeshAgent().ResetPath();
        }
    }
}
