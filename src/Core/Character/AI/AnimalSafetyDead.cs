namespace Core.Character.AI
{
    using UnityEngine;
    using UnityEngine.AI;
    using FSM;

    /// <summary>
    /// Terminal state of the timid animal: disables the collider and the agent, fires the death trigger,
    /// and does nothing afterwards.
    /// </summary>
    [System.Serializable]
    public class AnimalSafetyDead : FSMState<SafetyInput, SafetyInput.States>
    {
        [SerializeField]
        private string _deadTriggerName = "IsDeath";

        /// <summary>
        /// Must be assigned in the inspector; Enter uses it without a check.
        /// </summary>
        [SerializeField]
        private Collider _collider;

        //------------------------------------------------------------------
        public override SafetyInput.States StateID { get { return SafetyInput.States.Dead; } }

        //------------------------------------------------------------------
        public override void Enter()
        {
            _collider.enabled = false;
            NavMeshAgent navMeshAgent = _entity.GetNavMeshAgent();
            navMeshAgent.isStopped = true;
            navMeshAgent.enabled = false;
            _entity.GetAnimator().SetTrigger(_deadTriggerName);

            // Cleared so that the animal no longer runs.
            _entity.SetFleed(false);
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
