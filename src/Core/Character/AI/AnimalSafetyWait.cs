namespace Core.Character.AI
{
    using UnityEngine;
    using FSM;

    /// <summary>
    /// Standing state of the timid animal: eases the forward animation to zero, flees from a threat, and
    /// otherwise switches to Walk after the waiting time.
    /// </summary>
    [System.Serializable]
    public class AnimalSafetyWait : FSMState<SafetyInput, SafetyInput.States>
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
        public override SafetyInput.States StateID { get { return SafetyInput.States.Wait; } }

        //------------------------------------------------------------------
        public override void Enter()
        {
            _timer = Time.time;
            _anim = _entity.GetAnimator();
        }

        //------------------------------------------------------------------
        public override void Execute()
        {
            _anim.SetFloat(AnimatorHashes.Vert, 0f, 1f / _stopSpeed, Time.deltaTime);

            // A noise, a hit or the sight of the target wins over a walk in the same frame.
            if(_entity.GetFleed() || _entity.FindEnemy(_minCatchRadius, _maxCatchRadius, _FOVAngle))
            {
                _entity.ChangeState(SafetyInput.States.Flee);
                return;
            }

            if(_waitingTime < Time.time - _timer)
                _entity.ChangeState(SafetyInput.States.Walk);
        }

        //------------------------------------------------------------------
        public override void Exit()
        {
        }
    }
}
