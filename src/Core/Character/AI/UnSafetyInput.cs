/*
 * Drives a hostile animal through a finite state machine. Start caches the animal's transform,
 * NavMeshAgent and Animator, plus the transform of the object tagged Player. It then builds the
 * machine with this component as its entity, registers the four Inspector-configured state objects
 * and enters the wait state. Each frame, Update runs the current state's Execute. Every registered
 * state is handed this component, and the getters, the two sense queries and the two state
 * switches are what it offers them.
 */
namespace Core.Character.AI
{
    using UnityEngine;
    using UnityEngine.AI;
    using FSM;

    /// <summary>
    /// Controller for a hostile animal that waits, wanders, turns on the player it spots and dies: the
    /// hostile twin of SafetyInput.
    /// </summary>
    [RequireComponent(typeof(NavMeshAgent))]
    [RequireComponent(typeof(Animator))]
    public class UnSafetyInput : MonoBehaviour
    {
        //------------------------------------------------------------------
        public enum States
        {
            /// <summary>
            /// ChangeState looks a state up by this value among those registered in Start, so a
            /// value that no registered state reports as its StateID makes the dictionary lookup
            /// throw KeyNotFoundException.
            /// </summary>
            Wait,
            Walk,
            Attack,
            Dead
        }

        /// <summary>
        /// The &amp;&amp; in FindEnemy tests this first and short-circuits, so when it is set
        /// AISenses is not called at all.
        /// </summary>
        [SerializeField]
        private bool _fearless = false;

        /// <summary>
        /// Handed unchanged to AISenses.GetRandomNavPoint on each call; this class reads it nowhere
        /// else.
        /// </summary>
        [SerializeField]
        private float _waterHeight = 12.25f;

        private bool _isAgressive;

        private Transform _selfTrans;
        private NavMeshAgent _navMeshAgent;
        private Animator _anim;
        private Transform _targetTrans;

        [SerializeField]
        private AnimalUnsafetyWait _waitState = new AnimalUnsafetyWait();
        [SerializeField]
        private AnimalUnsafetyWalk _walkState = new AnimalUnsafetyWalk();
        [SerializeField]
        private AnimalUnsafetyAttack _attackState = new AnimalUnsafetyAttack();
        [SerializeField]
        private AnimalUnsafetyDead _deadState = new AnimalUnsafetyDead();

        /// <summary>
        /// Null until Start builds it, so Update, ChangeState and SetDeadState need Start to have
        /// run.
        /// </summary>
        private FiniteStateMachine<UnSafetyInput, States> FSM;

        //------------------------------------------------------------------
        void Start()
        {
            _selfTrans = transform;
            _navMeshAgent = GetComponentInChildren<NavMeshAgent>(true);
            _anim = GetComponentInChildren<Animator>(true);
            // An object tagged Player must exist when Start runs; if none is found, .transform is
            // read from null and Start stops before the machine exists.
            _targetTrans = GameObject.FindGameObjectWithTag("Player").transform;

            this.FSM = new FiniteStateMachine<UnSafetyInput, States>(this);
            // Each state gets this component as its entity; a later state with the same StateID
            // would replace an earlier one in the dictionary.
            this.FSM.RegisterState(_waitState);
            this.FSM.RegisterState(_walkState);
            this.FSM.RegisterState(_attackState);
            this.FSM.RegisterState(_deadState);

            // No state is current yet, so only Wait's Enter runs, with no Exit before it.
            this.FSM.ChangeState(_waitState.StateID);
        }

        //------------------------------------------------------------------
        void Update()
        {
            this.FSM.Update();
        }

        //------------------------------------------------------------------
        public Transform GetSelfTransform()
        {
            return _selfTrans;
        }

        //------------------------------------------------------------------
        public NavMeshAgent GetNavMeshAgent()
        {
            return _navMeshAgent;
        }

        //------------------------------------------------------------------
        public Animator GetAnimator()
        {
            return _anim;
        }

        //------------------------------------------------------------------
        public Transform GetTargetTransform()
        {
            return _targetTrans;
        }

        //------------------------------------------------------------------
        public void SetAgressive(bool state)
        {
            // The Wait and Walk states read the flag, so true sends them to Attack.
            _isAgressive = state;
        }

        //------------------------------------------------------------------
        public bool GetAgressive()
        {
            return _isAgressive;
        }

        //------------------------------------------------------------------
        public bool GetRandomNavPoint(float radius, out Vector3 newRandomPos)
        {
            return AISenses.GetRandomNavPoint(_selfTrans, radius, _waterHeight, out newRandomPos);
        }

        //------------------------------------------------------------------
        public bool FindEnemy(float minCatchRadius, float maxCatchRadius, float FOVAngle)
        {
            // Fearless animals never detect anything.
            return !_fearless && AISenses.FindEnemy(_selfTrans, _targetTrans, minCatchRadius, maxCatchRadius, FOVAngle);
        }

        //------------------------------------------------------------------
        public void ChangeState(States newState)
        {
            this.FSM.ChangeState(newState);
        }

        //------------------------------------------------------------------
        public void SetDeadState()
        {
            // Uses the dead state's own StateID, so it works whatever States value that object
            // reports.
            this.FSM.ChangeState(_deadState.StateID);
        }
    }
}
