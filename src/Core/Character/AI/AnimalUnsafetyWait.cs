/*
 * Waiting state for the UnSafetyInput machine. Each frame it eases the forward-speed parameter
 * down to zero. It switches to Attack when the entity is already aggressive or detects an enemy.
 * Otherwise it switches to Walk once the waiting time since Enter has passed.
 */
namespace Core.Character.AI
{
    using UnityEngine;
    using FSM;
    
    [System.Serializable]
    public class AnimalUnsafetyWait : FSMState<UnSafetyInput, UnSafetyInput.States>
    {
        [SerializeField]
        private float _maxCatchRadius = 10f;
        
        [SerializeField]
        private float _minCatchRadius = 3f;
        
        [SerializeField]
        private float _FOVAngle = 60f;
        
        [SerializeField]
        private float _stopSpeed = 7f;
        
        [SerializeField]
        private float _waitingTime = 20f;
        
        private float _timer;
        private Animator _anim;

        //------------------------------------------------------------------
        public override UnSafetyInput.States StateID { get { return UnSafetyInput.States.Wait; } }
        
        //------------------------------------------------------------------
        public override void Enter()
        {
            _timer = Time.time;
            _anim = _entity.GetAnimator();
            
            _entity.SetAgressive(false);
        }

        //------------------------------------------------------------------
        public override void Execute()
        {
            // This is a damped SetFloat with damp time 1 / _stopSpeed, so the default of 7 gives
            // about 0.14 s. A _stopSpeed of zero yields an infinite damp time.
            _anim.SetFloat(AnimatorHashes.Vert, 0f, 1f / _stopSpeed, Time.deltaTime);
            
            // The attack check comes first and returns, so detection wins over a timer that
            // expires on the same frame.
            if(_entity.GetAgressive() || _entity.FindEnemy(_minCatchRadius, _maxCatchRadius, _FOVAngle))
            {
                _entity.ChangeState(UnSafetyInput.States.Attack);
                return;
            }

            // The comparison is strict: with the default of 20, Walk is entered on the first frame
            // more than 20 s after Enter.
            if(_waitingTime < Time.time - _timer)
            {
                _entity.ChangeState(UnSafetyInput.States.Walk);
                return;
            }
        }

        //------------------------------------------------------------------
        public override void Exit()
        {
        }
    }
}
