namespace Core.Character
{
    using UnityEngine;

    /// <summary>
    /// Something that can be hurt: an attack hands it the damage and the attacker.
    /// </summary>
    public interface IDamageable
    {
        void Damage(float damage, GameObject source);
    }
}
