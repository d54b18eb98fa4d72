/*
 * Death state for the UnSafetyInput machine. On entry it disables the serialized collider and the
 * NavMeshAgent, fires the death trigger and clears aggression. Execute and Exit are empty, so
 * nothing moves afterwards.
 */
namespace Core.Character.AI
{
    using UnityEngine;
    using UnityEngine.AI;
    using FSM;
    
    [System.Serializable]
    public class AnimalUnsafetyDead : FSMState<UnSafetyInput, UnSafetyInput.States>
    {
        [SerializeField]
        private string _deadTriggerName = "IsDeath";
        
        [SerializeField]
        private Collider _collider;
        
        private NavMeshAgent _navMeshAgent;
        private Animator _anim;

        //------------------------------------------------------------------
        public override UnSafetyInput.States StateID { get { return UnSafetyInput.States.Dead; } }
        
        //------------------------------------------------------------------
        public override void Enter()
        {
            // _collider is not fetched from the entity, so it must be assigned in the inspector,
            // or this line throws.
            _collider.enabled = false;
            _navMeshAgent = _entity.GetNavMeshAgent();
            // The agent is stopped before it is disabled, because Unity accepts isStopped only on
            // an enabled agent.
            _navMeshAgent.isStopped = true;
            _navMeshAgent.enabled = false;
            _anim = _entity.GetAnimator();
            // The trigger name is serialized and defaults to "IsDeath".
            _anim.SetTrigger(_deadTriggerName);

            _entity.SetAgressive(false);
        }

        //------------------------------------------------------------------
        public override void Execute()
        {    
        }

        //------------------------------------------------------------------
        public override void Exit()
        {
        }
    }
}
