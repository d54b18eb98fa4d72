namespace Core.Character
{
    using UnityEngine;

    /// <summary>
    /// Passes the AI's move inputs on to the character's Animator: the forward speed, and the point to look
    /// at while looking is on.
    /// </summary>
    [RequireComponent(typeof(Animator))]
    public class CharacterMover : MonoBehaviour
    {
        private Animator _anim;
        private Vector3 _lookTarget;
        private bool _isLookAt;

        //------------------------------------------------------------------
        void Awake()
        {
            _anim = GetComponent<Animator>();
        }

        //------------------------------------------------------------------
        public void SetMoveInputs(Vector2 direction, Vector3 lookTarget, bool isLookAt)
        {
            _lookTarget = lookTarget;
            _isLookAt = isLookAt;
            _anim.SetFloat(AnimatorHashes.Vert, direction.y);
        }

        //------------------------------------------------------------------
        public Vector3 GetTargetPos()
        {
            return _lookTarget;
        }

        //------------------------------------------------------------------
        private void OnAnimatorIK(int layerIndex)
        {
            _anim.SetLookAtWeight(_isLookAt ? 1f : 0f);
            _anim.SetLookAtPosition(_lookTarget);
        }
    }
}
