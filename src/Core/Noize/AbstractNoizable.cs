namespace Core.Noize
{
    using UnityEngine;

    /// <summary>
    /// A behaviour that hears noise; each kind decides in Listen how it reacts.
    /// </summary>
    public abstract class AbstractNoizable : MonoBehaviour, INoizable
    {
        //------------------------------------------------------------------
        public abstract void Listen();
    }
}
