namespace Core.Character
{
    using UnityEngine;

    /// <summary>
    /// A character's health, which each hit takes its damage off.
    /// </summary>
    public class CharacterHealth : MonoBehaviour, IDamageable
    {
        [SerializeField]
        private float _health = 100f;

        //------------------------------------------------------------------
        public void Damage(float damage, GameObject source)
        {
            _health -= damage;
        }

        //------------------------------------------------------------------
        public float GetHealth()
        {
            return _health;
        }
    }
}
