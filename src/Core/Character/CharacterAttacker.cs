/*
 * Caches the Animator on the same object in Awake, then each SetAttackInputs call writes its flag
 * to the Animator's isAttack bool through the hash computed once in AnimatorHashes.
 */
namespace Core.Character
{
    using UnityEngine;

    /// <summary>
    /// Passes the AI's attack input on to the character's Animator.
    /// </summary>
    [RequireComponent(typeof(Animator))]
    public class CharacterAttacker : MonoBehaviour
    {
        private Animator _anim;

        //------------------------------------------------------------------
        void Awake()
        {
            _anim = GetComponent<Animator>();
        }

        //------------------------------------------------------------------
        public void SetAttackInputs(bool isAttack)
        {
            _anim.SetBool(AnimatorHashes.isAttack, isAttack);
        }
    }
}
