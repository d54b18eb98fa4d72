/*
 * Controller for a passive animal. Start caches the agent and animator from its children and finds
 * the Player target. It then waits for tutorial completion before building a four-state machine
 * that begins in Wait. After that, Update sets the agent and animator speed from the flee flag and
 * ticks the machine. The states use the getters, GetRandomNavPoint and FindEnemy. Noise (Listen)
 * and damage set the flee flag. SetDeadState works whether or not the machine exists yet.
 */
namespace Core.Character.AI
{
    using UnityEngine;
    using UnityEngine.AI;
    using FSM;
    using Core.Noize;

    [RequireComponent(typeof(NavMeshAgent))]
    [RequireComponent(typeof(Animator))]
    public class SafetyInput : AbstractNoizable
    {
        //------------------------------------------------------------------
        public enum States
        {
            Wait,
            Walk,
            Flee,
            Dead
        }
        
        /// <summary>
        /// When set, FindEnemy always returns false.
        /// </summary>
        [SerializeField]
        private bool _fearless = false;

        /// <summary>
        /// GetRandomNavPoint rejects any sampled point below this height.
        /// </summary>
        [SerializeField]
        private float _waterHeight = 12.25f;
        
        /// <summary>
        /// Both speeds default to 0, so the agent does not move until they are set in the inspector
        /// or through SetSpeeds.
        /// </summary>
        [SerializeField]
        private float _walkSpeed = 0;
        
        [SerializeField]
        private float _runSpeed = 0;
        
        /// <summary>
        /// The factor multiplies the agent speed to give the animator's MoveSpeed. Example: a run
        /// speed of 6 with a factor of 0.5 gives 3.
        /// </summary>
        [SerializeField]
        private float _runKoef = 1f;
        
        [SerializeField]
        private float _walkKoef = 1f;
        
        /// <summary>
        /// Set to true by SetDamage and Listen. In this class only SetFleed(false) clears it.
        /// </summary>
        private bool _isFleed;
        
        private Transform _selfTrans;
        private NavMeshAgent _navMeshAgent;
        private Animator _anim;
        /// <summary>
        /// Static, so all instances share it: the first Start to run finds the player, and later
        /// ones reuse that transform.
        /// </summary>
        private static Transform _targetTrans;
        
        /// <summary>
        /// The states are serialized fields so their settings are edited in the inspector. The same
        /// instances are registered with the machine and used by SetDeadState.
        /// </summary>
        [SerializeField]
        private AnimalSafetyWait _waitState = new AnimalSafetyWait();
        [SerializeField]
        private AnimalSafetyWalk _walkState = new AnimalSafetyWalk();
        [SerializeField]
        private AnimalSafetyFlee _fleeState = new AnimalSafetyFlee();
        [SerializeField]
        private AnimalSafetyDead _deadState = new AnimalSafetyDead();
        
        private FiniteStateMachine<SafetyInput, States> FSM;

        //The controller must wait until the tutorial is completed before Start with other logic
        private System.Collections.IEnumerator Start()
        {
            _selfTrans = transform;
            _navMeshAgent = GetComponentInChildren<NavMeshAgent>(true);
            _anim = GetComponentInChildren<Animator>(true);
            
            // Turns the agent off and on once, before anything else uses it.
            CockMagickWithNavMeshAgent();
            
            if(_targetTrans == null)
                _targetTrans = GameObject.FindGameObjectWithTag("Player").transform;

            // Tutorial completion is polled once per frame.
            while (!ConcreteSharedLogic.src.UnitySharedLogic.Instance.SharedLogic.Get<SharedLogic.ConcreteSharedLogic.src.Modules.TutorialModule>().IsTutorialCompleted())
            {
                yield return null;
            } 
            
            // The machine is built only after the tutorial is done. Before that, ChangeState is
            // ignored and SetDeadState enters the dead state by itself.
            this.FSM = new FiniteStateMachine<SafetyInput, States>(this);
            this.FSM.RegisterState(_waitState);
            this.FSM.RegisterState(_walkState);
            this.FSM.RegisterState(_fleeState);
            this.FSM.RegisterState(_deadState);
            
            this.FSM.ChangeState(_waitState.StateID);
        }
        
        //------------------------------------------------------------------
        public void CockMagickWithNavMeshAgent()
        {
            _navMeshAgent.enabled = false;
            _navMeshAgent.enabled = true;
        }
        
        //------------------------------------------------------------------
        public void SetFleed(bool state)
        {
            _isFleed = state;
        }
        
        //------------------------------------------------------------------
        public bool GetFleed()
        {
            return _isFleed;
        }
        
        public void SetDeadState()
        {
            // Before the tutorial is completed there is no machine yet: the wait in Start is stopped, so that
            // it never builds one, and the dead state is entered directly.
            if(this.FSM == null)
            {
                StopAllCoroutines();
                _deadState.SetEntity(this);
                _deadState.Enter();
                return;
            }
            this.FSM.ChangeState(_deadState.StateID);
        }
        
        public void SetDamage()
        {
            // The hit trigger is "IsHit". Damage also switches the animal to its run speed through
            // the flee flag.
            _anim.SetTrigger("IsHit");
            SetFleed(true);
        }
        
        //------------------------------------------------------------------
        public void ChangeState(States newState)
        {
            if(this.FSM == null)
                return;
                
            this.FSM.ChangeState(newState);
        }

        //------------------------------------------------------------------
        void Update()
        {
            // Nothing runs until the tutorial is complete and the machine is built.
            if(!ConcreteSharedLogic.src.UnitySharedLogic.Instance.SharedLogic.Get<SharedLogic.ConcreteSharedLogic.src.Modules.TutorialModule>().IsTutorialCompleted() || this.FSM == null)
                return;
            
            // The speed is reapplied every frame, so a change of the flee flag or of SetSpeeds
            // takes effect on the next Update.
            _navMeshAgent.speed = _isFleed ? _runSpeed : _walkSpeed;
            _anim.SetFloat(AnimatorHashes.MoveSpeed, _navMeshAgent.speed * (_isFleed ? _runKoef : _walkKoef));
            
            this.FSM.Update();
        }
        
        //------------------------------------------------------------------
        public Transform GetSelfTransform()
        {
            return _selfTrans;
        }
        
        public NavMeshAgent GetNavMeshAgent()
        {
            return _navMeshAgent;
        }
        
        public Animator GetAnimator()
        {
            return _anim;
        }
        
        public Transform GetTargetTransform()
        {
            return _targetTrans;
        }
        
        //------------------------------------------------------------------
        public bool GetRandomNavPoint(float radius, out Vector3 newRandomPos)
        {
            // The out value starts at the current position, so a false result still returns a
            // defined point.
            newRandomPos = _selfTrans.position;
            
            var currentPos = _selfTrans.position;
            // Example: a radius of 5 picks a point up to 5 units away in any direction, including
            // vertically. SamplePosition then searches up to 10 units (radius * 2) for the nearest
            // NavMesh point.
            var tempPos = currentPos + Random.insideUnitSphere * radius;
            NavMeshHit newNavHit;
            if(!NavMesh.SamplePosition(tempPos, out newNavHit, radius * 2f, NavMesh.AllAreas))
                return false;
                
            if(newNavHit.position.y < _waterHeight)
                return false;
                
            NavMeshHit selfNavHit;
            // The animal's own position is snapped to the NavMesh within 15 units, so the path
            // starts from a valid point.
            if(!NavMesh.SamplePosition(currentPos, out selfNavHit, 15f, NavMesh.AllAreas))
                return false;
            
            NavMeshPath navMeshPath = new NavMeshPath();
            NavMesh.CalculatePath(selfNavHit.position, newNavHit.position, NavMesh.AllAreas, navMeshPath);
            // Only complete paths are accepted. A partial or invalid path means the point cannot
            // be reached.
            if (navMeshPath.status != NavMeshPathStatus.PathComplete)
                return false;
                
            newRandomPos = newNavHit.position;
            return true;
        }
        
        //------------------------------------------------------------------
        public bool FindEnemy(float minCatchRadius, float maxCatchRadius, float FOVAngle)
        {
            if(_fearless)
                return false;
                
            // Example with min 3 and max 10: at 2 units the target is detected from any direction,
            // at 8 units only inside the FOV, and at 11 never. Both comparisons are strict.
            var distanceSqr = Vector3.SqrMagnitude(_targetTrans.position - _selfTrans.position);
            var isNear = distanceSqr < minCatchRadius * minCatchRadius;
            if(isNear)
                return true;
            
            var isInDistance = distanceSqr < maxCatchRadius * maxCatchRadius;
            var isInFOV = PG.InFOV.IsInFOVInAngles(_selfTrans, _targetTrans, FOVAngle);
            if(isInDistance && isInFOV)
                return true;
                
            return false;
        }

        //INoizable
        //------------------------------------------------------------------
        public override void Listen()
        {
            // Noise only sets the flee flag and changes no state directly.
            SetFleed(true);
        }
        
        //SafetyRandomizer
        //------------------------------------------------------------------
        public void SetSpeeds(float walkSpeed, float runSpeed)
        {
            // Overwrites the serialized speeds, and Update applies them on the next frame.
            _walkSpeed = walkSpeed;
            _runSpeed = runSpeed;
        }
    }
}
