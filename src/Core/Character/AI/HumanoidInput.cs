/*
 * A MonoBehaviour runs a humanoid's state machine of Idle, Walk and Attack. Start caches the
 * required components and the transform of the Player-tagged object, registers the three states
 * and enters Idle. Update then advances the machine once per frame. The states reach everything
 * through the getters here and switch state through ChangeState. Their navigation and spotting
 * rules come from AISenses, and they read the aggressive flag through GetIsAgressive.
 */
namespace Core.Character.AI
{
    using UnityEngine;
    using UnityEngine.AI;
    using FSM;

    /// <summary>
    /// Drives a humanoid through idling, wandering and attacking what it spots, or anything when it is set
    /// aggressive.
    /// </summary>
    [RequireComponent(typeof(CharacterMover))]
    [RequireComponent(typeof(CharacterAttacker))]
    [RequireComponent(typeof(NavMeshAgent))]
    [RequireComponent(typeof(MoveStyleManager))]
    [RequireComponent(typeof(Animator))]
    public class HumanoidInput : MonoBehaviour
    {
        //------------------------------------------------------------------
        public enum States
        {
            Idle,
            Walk,
            Attack
        }

        /// <summary>
        /// It is serialized so a scene can set it, and nothing in this class changes it at run
        /// time.
        /// </summary>
        [SerializeField]
        private bool _isAgressive = false;

        [SerializeField]
        private IdleState _idleState = new IdleState();
        [SerializeField]
        private WaitState _walkState = new WaitState();
        [SerializeField]
        private AttackState _attackState = new AttackState();

        /// <summary>
        /// This stays null until Start runs, so ChangeState called before then would fail.
        /// </summary>
        private FiniteStateMachine<HumanoidInput, States> FSM;

        private Transform _selfTrans;
        private NavMeshAgent _navMeshAgent;
        private CharacterMover _charMover;
        private CharacterAttacker _charAttacker;
        private MoveStyleManager _moveStyleManager;
        private Animator _anim;
        private Transform _targetTrans;

        //------------------------------------------------------------------
        void Start()
        {
            _selfTrans = transform;
            _charMover = GetComponent<CharacterMover>();
            _charAttacker = GetComponent<CharacterAttacker>();
            _navMeshAgent = GetComponent<NavMeshAgent>();
            _moveStyleManager = GetComponent<MoveStyleManager>();
            _anim = GetComponent<Animator>();
            // FindGameObjectWithTag returns null when no object carries the tag, and .transform on
            // null throws, so a Player-tagged object must exist before Start runs.
            _targetTrans = GameObject.FindGameObjectWithTag("Player").transform;

            // All three states are registered before the first ChangeState, so Idle can be entered
            // right away.
            this.FSM = new FiniteStateMachine<HumanoidInput, States>(this);
            this.FSM.RegisterState(_idleState);
            this.FSM.RegisterState(_walkState);
            this.FSM.RegisterState(_attackState);
            this.FSM.ChangeState(States.Idle);
        }

        //------------------------------------------------------------------
        void Update()
        {
            // This is the only per-frame call, so all of the state behaviour runs from here.
            this.FSM.Update();
        }

        //------------------------------------------------------------------
        public Transform GetSelfTransform()
        {
            return _selfTrans;
        }

        //------------------------------------------------------------------
        public Transform GetTargetTransform()
        {
            return _targetTrans;
        }

        //------------------------------------------------------------------
        public NavMeshAgent GetNavMeshAgent()
        {
            return _navMeshAgent;
        }

        //------------------------------------------------------------------
        public Animator GetAnim()
        {
            return _anim;
        }

        //------------------------------------------------------------------
        public MoveStyleManager GetMoveStyleManager()
        {
            return _moveStyleManager;
        }

        //------------------------------------------------------------------
        public CharacterMover GetCharacterMover()
        {
            return _charMover;
        }

        //------------------------------------------------------------------
        public CharacterAttacker GetCharacterAttacker()
        {
            return _charAttacker;
        }

        //------------------------------------------------------------------
        public bool GetIsAgressive()
        {
            return _isAgressive;
        }

        //------------------------------------------------------------------
        public bool GetRandomNavPoint(float radius, out Vector3 newRandomPos)
        {
            // Humanoids have no water height: any point on the NavMesh will do.
            return AISenses.GetRandomNavPoint(_selfTrans, radius, float.MinValue, out newRandomPos);
        }

        //------------------------------------------------------------------
        public bool FindEnemy(float minCatchRadius, float maxCatchRadius, float FOVAngle)
        {
            // This delegates with the cached self and Player transforms and returns true inside
            // minCatchRadius whatever the facing, otherwise only within maxCatchRadius and the
            // view angle; with radii 3 and 10, a target 6 away behind the humanoid gives false.
            return AISenses.FindEnemy(_selfTrans, _targetTrans, minCatchRadius, maxCatchRadius, FOVAngle);
        }

        //------------------------------------------------------------------
        public void ChangeState(States newState)
        {
            // The states switch state through this pass-through without holding the machine
            // themselves.
            this.FSM.ChangeState(newState);
        }
    }
}
