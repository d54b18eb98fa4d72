/*
 * Tutorial attack state. Each frame it keeps the character still, faces 1.5 units above the
 * player's position and holds the attack input on. It never calls ChangeState, so it stays active
 * until something else changes the state.
 */
namespace Tutorial
{
    using UnityEngine;
    using FSM;
    using Core.Character.AI;
    
    public class AttackPlayer : FSMState<HumanoidTutorInput, HumanoidTutorInput.States>
    {
        public override HumanoidTutorInput.States StateID { get { return HumanoidTutorInput.States.AttackPlayer; } }
        
        //------------------------------------------------------------------
        public override void Enter()
        {
        }
        
        //------------------------------------------------------------------
        public override void Execute()
        {
            // A zero direction means no movement input while attacking.
            var direction = Vector2.zero;
            
            var playerTrans = _entity.GetPlayerTrans();
            var lookTarget = playerTrans.position + Vector3.up * 1.5f;

            _entity.GetCharacterMover().SetMoveInputs(direction, lookTarget, true);
            _entity.GetCharacterAttacker().SetAttackInputs(true);
        }
        
        //------------------------------------------------------------------
        public override void Exit()
        {            
        }
    }
}
