/*
 * Tutorial chase state. It enters with the Run move style. Each frame it sets the agent's
 * destination to the player and switches to AttackPlayer inside _attackDistance. It also feeds the
 * agent's local velocity to the CharacterMover, scaled down as the enemy nears the player. Exit
 * stops the agent and clears its path.
 */
namespace Tutorial
{
    using UnityEngine;
    using FSM;
    using Core.Character;
    using Core.Character.AI;
    
    public class MoveToPlayer : FSMState<HumanoidTutorInput, HumanoidTutorInput.States>
    {
        //------------------------------------------------------------------
        private float _attackDistance = 2.5f;
        
        //------------------------------------------------------------------
        public override HumanoidTutorInput.States StateID { get { return HumanoidTutorInput.States.MoveToPlayer; } }
        
        //------------------------------------------------------------------
        public override void Enter()
        {
            _entity.GetMoveStyleManager().SetMoveStyle(MoveStyle.Run);
        }
        
        //------------------------------------------------------------------
        public override void Execute()
        {
            var selfTrans = _entity.GetSelfTrans();
            var direction = Vector2.zero;
            
            var playerTrans = _entity.GetPlayerTrans();
            var navMeshAgent = _entity.GetNavMeshAgent();
            var localVelocity = selfTrans.InverseTransformDirection(navMeshAgent.velocity);
            var lookTarget = playerTrans.position + Vector3.up * 1.5f;

            navMeshAgent.SetDestination(playerTrans.position);
            // The switch is checked before the inputs are set, and SetMoveInputs still runs on the
            // frame the state changes.
            var sqrDistanceToNavPoint = Vector3.SqrMagnitude(playerTrans.position - selfTrans.position);
            if(sqrDistanceToNavPoint < _attackDistance * _attackDistance)
                _entity.ChangeState(HumanoidTutorInput.States.AttackPlayer);
            
            direction.x = localVelocity.x;
            direction.y = localVelocity.z;
            // Scale = distance - 2.5, clamped to [0, 1]. At 4 units it is 1, at 3 units 0.5, and
            // at 2.5 units or less 0, so movement input fades over the last unit.
            var comeCloserKoef = Mathf.Clamp(Mathf.Sqrt(sqrDistanceToNavPoint) - _attackDistance, 0f, 1f);
            direction *= comeCloserKoef;
            
            _entity.GetCharacterMover().SetMoveInputs(direction, lookTarget, true);
        }
        
        //------------------------------------------------------------------
        public override void Exit()
        {
            var navMeshAgent = _entity.GetNavMeshAgent();
            // Stops and clears the path so the agent does not keep moving once attacking begins.
            navMeshAgent.isStopped = true;
            navMeshAgent.ResetPath();
        }
    }
}
