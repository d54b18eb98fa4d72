/*
 * Checks the tutorial enemy's wait, chase and attack event. NewEnemy first keeps the player
 * untagged for a second to show that the enemy stays put and keeps walking. Once the player is
 * tagged, the enemy runs up to within 2 to 2.5 units and sets its attack flag. MobAttackEvent
 * takes 8 health only while the enemy's agent is enabled and the player has a health component.
 */
using Core.Character;
using Core.Character.AI;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class TutorialEnemyTests
    {
        private static GameObject NewEnemy(out GameObject player)
        {
            player = Scene.New(new Vector3(0f, 13f, 10f));
            // Untagging hides the player, so the enemy must stay at the origin in walk style.
            player.tag = "Untagged";
            var enemy = new GameObject("TutorMob");
            enemy.transform.position = new Vector3(0f, 13f, 0f);
            enemy.AddComponent<HumanoidTutorInput>();
            Scene.Run(1f);
            Assert.Equal(new Vector3(0f, 13f, 0f), enemy.transform.position);
            Assert.Equal(MoveStyle.Walk, enemy.GetComponent<MoveStyleManager>().GetMoveStyle());

            player.tag = "Player";
            // Six seconds is long enough to cover the 10 units and reach attack range.
            Scene.Run(6f);
            Assert.Equal(MoveStyle.Run, enemy.GetComponent<MoveStyleManager>().GetMoveStyle());
            Assert.True(enemy.GetComponent<Animator>().GetBool(AnimatorHashes.isAttack));
            Assert.InRange(Vector3.Distance(enemy.transform.position, player.transform.position), 2f, 2.5f);
            return enemy;
        }

        [Fact]
        public void WaitsForAPlayerRunsToItAndItsAttackEventTakesEight()
        {
            GameObject player;
            var enemy = NewEnemy(out player);
            var health = player.AddComponent<CharacterHealth>();
            enemy.SendMessage("MobAttackEvent");
            // The health starts at 100, so 92 means the event dealt 8.
            Assert.Equal(92f, health.GetHealth());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheAttackEventDoesNothingWithTheAgentOffOrAPlayerThatCannotBeHurt(bool agentOff)
        {
            GameObject player;
            var enemy = NewEnemy(out player);
            enemy.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = !agentOff;
            // With the agent on, the player has no IDamageable, and the event must pass over it.
            var health = agentOff ? player.AddComponent<CharacterHealth>() : null;
            enemy.SendMessage("MobAttackEvent");
            // With the agent off, the health must stay at 100; with it on, there is no health
            // component, and the test passes when the event throws nothing.
            if(agentOff)
                Assert.Equal(100f, health.GetHealth());
        }
    }
}
