/*
 * Makes a trader turn its head toward the player and react to approach. On each IK pass it
 * compares the player's distance with _lookAtDistance and eases the look-at weight toward 1 or 0.
 * When the player crosses that boundary, it plays Wave on approach or turns HipHop back on when
 * the player leaves.
 */
namespace Core.Character.AI
{
    using UnityEngine;
    
    public class TraderAI : MonoBehaviour
    {
        [SerializeField]
        private Vector3 _lookAtOffset = Vector3.up * 1.5f;
        
        [SerializeField]
        private float _lookAtDistance = 10f;
        
        [SerializeField]
        private float _lookAtFOV = 0.5f;
        
        [SerializeField]
        private float _lookAtSense = 5f;
        
        private Transform _playerTrans;
        private Animator _anim;
        private float _lookAtWeight;
        private bool _isPlayerNear;

        //------------------------------------------------------------------
        void Start()
        {
            _playerTrans = GameObject.FindGameObjectWithTag("Player").transform;
            _anim = GetComponent<Animator>();
        }

        //------------------------------------------------------------------
        private void OnAnimatorIK(int layerIndex)
        {
            var sqrDistance = Vector3.SqrMagnitude(transform.position - _playerTrans.position);
            var isNearPlayer = sqrDistance < _lookAtDistance * _lookAtDistance;
            // The factor is deltaTime * _lookAtSense. At 60 fps with the default of 5, that is
            // about 0.083 per call, so the weight approaches its target gradually.
            _lookAtWeight = Mathf.Lerp(_lookAtWeight, isNearPlayer ? 1f : 0f, Time.deltaTime * _lookAtSense);
            
            // _isPlayerNear holds the previous result, so the trigger and the bool change only on
            // the frame the boundary is crossed.
            if(isNearPlayer && !_isPlayerNear)
            {
                _anim.SetTrigger("Wave");
                _anim.SetBool("HipHop", false);
            }
            
            if(!isNearPlayer && _isPlayerNear)
                _anim.SetBool("HipHop", true);
            
            _isPlayerNear = isNearPlayer;
                
            // The arguments are overall weight, then body 0.25, head 0.5, eyes 0.75 and clamp 1.0.
            _anim.SetLookAtWeight(_lookAtWeight, 0.25f, 0.5f, 0.75f, 1.0f);
            _anim.SetLookAtPosition(_playerTrans.position + _lookAtOffset);
        }
    }
}
