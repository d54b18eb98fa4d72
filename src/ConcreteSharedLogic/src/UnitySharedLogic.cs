namespace ConcreteSharedLogic.src
{
    using UnityEngine;

    /// <summary>
    /// The scene's access to the game's logic: the one instance, set in Awake, holds the SharedLogic.
    /// </summary>
    public class UnitySharedLogic : MonoBehaviour
    {
        public static UnitySharedLogic Instance { get; private set; }

        // The member hides the SharedLogic namespace here, so the type is named from global::.
        public global::SharedLogic.Core.SharedLogic SharedLogic { get; private set; }

        //------------------------------------------------------------------
        void Awake()
        {
            SharedLogic = new global::SharedLogic.Core.SharedLogic();
            Instance = this;
        }
    }
}
