/*
 * Controller for a tutorial enemy. Start caches the required components and checks every frame
 * until a Player-tagged object exists. It then builds a two-state machine, MoveToPlayer and
 * AttackPlayer, begins in MoveToPlayer and sets a fixed speed of 2.5. Update ticks the machine
 * once it exists. The states read components through the getters and call ChangeState to switch.
 * MobAttackEvent deals fixed damage to the player.
 */
namespace Core.Character.AI
{
    using UnityEngine;
    using DarkTonic.MasterAudio;

    [RequireComponent(typeof(CharacterMover))]
    [RequireComponent(typeof(CharacterAttacker))]
    [RequireComponent(typeof(UnityEngine.AI.NavMeshAgent))]
    [RequireComponent(typeof(MoveStyleManager))]
    [RequireComponent(typeof(Animator))]
    public class HumanoidTutorInput : MonoBehaviour
    {
        //------------------------------------------------------------------
        public enum States
        {
            MoveToPlayer,
            AttackPlayer
        }

        /// <summary>
        /// This stays null until Start has found the player. Update checks for that, but
        /// ChangeState does not, so callers must wait until Start has built the machine.
        /// </summary>
        private FSM.FiniteStateMachine<HumanoidTutorInput, States> FSM;

        private Transform _selfTrans;
        private UnityEngine.AI.NavMeshAgent _navMeshAgent;
        private CharacterMover _charMover;
        private CharacterAttacker _charAttacker;
        private MoveStyleManager _moveStyleManager;
        private Animator _anim;
        
        private Transform _playerTrans;

        //------------------------------------------------------------------
        private void MobAttackEvent()
        {
            // Returns without damage when the agent is disabled, no player has been found yet, or
            // the player has no IDamageable component.
            if(!_navMeshAgent.enabled)
                return;
                
            if(_playerTrans == null)
                return;
                
            var targetDamageable = _playerTrans.GetComponent<IDamageable>();
            if(targetDamageable == null)
                return;
                
            // The damage is fixed at 8 per call, and this gameObject is passed as the source.
            var damage = 8f;
            targetDamageable.Damage(damage, gameObject);
            
            Debug.Log("TutorMob attack");
            
            MasterAudio.PlaySound3DAtTransform("Hit_Universal", transform);
        }

        //------------------------------------------------------------------
        private System.Collections.IEnumerator Start()
        {
            _selfTrans = transform;
            _charMover = GetComponent<CharacterMover>();
            _charAttacker = GetComponent<CharacterAttacker>();
            _navMeshAgent = GetComponent<UnityEngine.AI.NavMeshAgent>();
            _moveStyleManager = GetComponent<MoveStyleManager>();
            _anim = GetComponent<Animator>();

            // Each failed search yields one frame, so Start spans frames and the rest runs only
            // once a player exists.
            while (_playerTrans == null)
            {
                var player = GameObject.FindGameObjectWithTag("Player");
                if(player != null)
                    _playerTrans = player.transform;
                yield return null;
            }
            
            // для обхода ошибки с navMeshAgent, если при спавне НПС не был на navMesh'е
            _navMeshAgent.enabled = false;
            _navMeshAgent.enabled = true;
            
            this.FSM = new FSM.FiniteStateMachine<HumanoidTutorInput, States>(this);
            this.FSM.RegisterState(new Tutorial.MoveToPlayer());
            this.FSM.RegisterState(new Tutorial.AttackPlayer());
            // Both states are registered before the first ChangeState, which selects MoveToPlayer.
            this.ChangeState(States.MoveToPlayer);
            
            // The animator move speed and the agent speed are set to the same value so the
            // animation rate matches the agent's speed.
            _anim.SetFloat(AnimatorHashes.MoveSpeed, 2.5f);
            _navMeshAgent.speed = 2.5f;
        }
        //------------------------------------------------------------------
        public Transform GetSelfTrans()
        {
            return _selfTrans;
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
        public UnityEngine.AI.NavMeshAgent GetNavMeshAgent()
        {
            return _navMeshAgent;
        }
        
        public MoveStyleManager GetMoveStyleManager()
        {
            return _moveStyleManager;
        }
        
        public Transform GetPlayerTrans()
        {
            return _playerTrans;
        }
        

        //------------------------------------------------------------------
        void Update()
        {
            if(FSM == null)
                return;
        
            this.FSM.Update();
        }

        //------------------------------------------------------------------
        public void ChangeState(States newState)
        {
            this.FSM.ChangeState(newState);
        }
    }
}
