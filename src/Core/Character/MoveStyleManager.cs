/*
 * Stores a walk or run style and mirrors it into the Animator's MoveStyle float whenever it is
 * set; GetMoveStyle reads back the stored field, not the Animator.
 */
namespace Core.Character
{
    using UnityEngine;

    /// <summary>
    /// Keeps the character's move style and passes it on to its Animator.
    /// </summary>
    [RequireComponent(typeof(Animator))]
    public class MoveStyleManager : MonoBehaviour
    {
        private static readonly int MoveStyleHash = Animator.StringToHash("MoveStyle");

        /// <summary>
        /// Holds Walk, the enum's zero value, until SetMoveStyle is first called; the Animator
        /// parameter is not written before then.
        /// </summary>
        private MoveStyle _moveStyle;
        private Animator _anim;

        //------------------------------------------------------------------
        void Awake()
        {
            _anim = GetComponent<Animator>();
        }

        //------------------------------------------------------------------
        public void SetMoveStyle(MoveStyle moveStyle)
        {
            _moveStyle = moveStyle;
            // The cast gives each style its enum number, so Walk writes 0 and Run writes 1 to the
            // float.
            _anim.SetFloat(MoveStyleHash, (float)moveStyle);
        }

        //------------------------------------------------------------------
        public MoveStyle GetMoveStyle()
        {
            return _moveStyle;
        }
    }
}
