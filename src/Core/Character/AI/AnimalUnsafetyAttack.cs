/*
 * Attack state for the UnSafetyInput machine. On entry it clears the agent's old path and marks
 * the entity aggressive. Each frame it chases the target's current position, halts inside the
 * stopping distance, raises the attack flag inside the attack distance, and turns toward the
 * target while halted. Exit stops the agent and clears its path.
 */
namespace Core.Character.AI
{
    using UnityEngine;
    using UnityEngine.AI;
    using FSM;
    
    [System.Serializable]
    public class AnimalUnsafetyAttack : FSMState<UnSafetyInput, UnSafetyInput.States>
    {
        /// <summary>
        /// Both distances are compared squared in Execute. With the defaults of 4 and 3, the attack
        /// animation starts at 4 units while the agent is still closing in, and the agent halts at
        /// 3.
        /// </summary>
        [SerializeField]
        private float _attackDistance = 4f;
        
        [SerializeField]
        private float _stoppingDistance = 3f;
        
        private Vector3 _navPoint;
        private Transform _selfTrans;
        private NavMeshAgent _navMeshAgent;
        private Animator _anim;

        //------------------------------------------------------------------
        public override UnSafetyInput.States StateID { get { return UnSafetyInput.States.Attack; } }
        
        //------------------------------------------------------------------
        public override void Enter()
        {
            _selfTrans = _entity.GetSelfTransform();
            _navMeshAgent = _entity.GetNavMeshAgent();
            _anim = _entity.GetAnimator();

            // Stopping, clearing the path and then releasing leaves the agent with no destination
            // but free to move, so the first SetDestination in Execute takes effect.
            _navMeshAgent.isStopped = true;
            _navMeshAgent.ResetPath();
            _navMeshAgent.isStopped = false;
            
            _entity.SetAgressive(true);
        }

        //------------------------------------------------------------------
        public override void Execute()
        {
            Vector2 direction = Vector2.zero;
            // The agent's velocity is put into local space, and its z component is the forward
            // speed fed to Vert, clamped to [-1, 1].
            Vector3 localVelocity = _selfTrans.InverseTransformDirection(_navMeshAgent.velocity);
            direction.x = localVelocity.x;
            direction.y = localVelocity.z;
            
            _anim.SetFloat(AnimatorHashes.Vert, Mathf.Clamp(direction.y, -1f, 1f));
            
            // The destination is set again every frame so the chase follows a moving target.
            _navPoint = _entity.GetTargetTransform().position;
            _navMeshAgent.SetDestination(_navPoint);
            var sqrDistanceToNavPoint = Vector3.SqrMagnitude(_navPoint - _selfTrans.position);
            // Example: with the target 2.5 units away, 6.25 <= 9 so the agent stops, and 6.25 <=
            // 16 so isAttack is true.
            _navMeshAgent.isStopped = sqrDistanceToNavPoint <= (_stoppingDistance * _stoppingDistance);

            _anim.SetBool(AnimatorHashes.isAttack, sqrDistanceToNavPoint <= (_attackDistance * _attackDistance));
            
            if(_navMeshAgent.isStopped) //костыль для анимации
            {
                // LookAt gives the full facing, but only the yaw is eased from the old angle by
                // deltaTime * angularSpeed; pitch and roll keep their previous values.
                var angles = _selfTrans.eulerAngles;
                _selfTrans.LookAt(_navPoint);
                angles.y = Mathf.LerpAngle(angles.y, _selfTrans.eulerAngles.y, Time.deltaTime * _navMeshAgent.angularSpeed);
                _selfTrans.eulerAngles = angles;
            }
        }

        //------------------------------------------------------------------
        public override void Exit()
        {
            // Stops and clears the path so the next state starts from an idle agent.
            _navMeshAgent.isStopped = true;
            _navMeshAgent.ResetPath();
        }
    }
}
