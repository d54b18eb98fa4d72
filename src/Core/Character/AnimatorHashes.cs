namespace Core.Character
{
    using UnityEngine;

    /// <summary>
    /// The Animator parameters that the AI code sets, hashed once.
    /// </summary>
    public static class AnimatorHashes
    {
        public static readonly int Vert = Animator.StringToHash("Vert");
        public static readonly int isAttack = Animator.StringToHash("isAttack");
        public static readonly int MoveSpeed = Animator.StringToHash("MoveSpeed");
    }
}
