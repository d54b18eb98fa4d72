/*
 * Tests a humanoid's AI in the stub engine loop: it idles, walks to a point and idles again with
 * Vert back at 0, and it attacks a player in front of it, or any player when set aggressive. It
 * starts at the origin at height 13 facing +z.
 */
using Core.Character;
using Core.Character.AI;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

namespace Tests
{
    public class HumanoidTests
    {
        private static HumanoidInput NewHumanoid(Vector3 playerPosition, bool isAgressive)
        {
            Scene.New(playerPosition);
            var humanoid = new GameObject("Bandit");
            humanoid.transform.position = new Vector3(0f, 13f, 0f);
            var input = humanoid.AddComponent<HumanoidInput>();
            EngineLoop.SetSerializedField(input, "_isAgressive", isAgressive);
            return input;
        }

        [Fact]
        public void IdlesThenWalksToAPointAndIdlesAgainOnArrival()
        {
            var input = NewHumanoid(new Vector3(0f, 13f, -60f), false);
            Scene.AssertWaitsThenWalksAndStops(input.GetComponent<NavMeshAgent>(), 12f, 5f);
            Assert.Equal(0f, input.GetAnim().GetFloat(AnimatorHashes.Vert));
        }

        [Theory]
        [InlineData(10f, false, true)]
        [InlineData(-5f, false, false)]
        [InlineData(-30f, true, true)]
        public void AttacksAPlayerInViewAndRangeOrAnyPlayerWhenAggressive(float playerZ, bool isAgressive, bool attacks)
        {
            // A player at z 10 is ahead; at -5 it is behind and a calm humanoid ignores it; at -30
            // only _isAgressive brings an attack. Attacking means running, ending under 2.5 away
            // with isAttack set.
            var input = NewHumanoid(new Vector3(0f, 13f, playerZ), isAgressive);
            Scene.Run(12f);

            var distance = Vector3.Distance(input.transform.position, input.GetTargetTransform().position);
            Assert.Equal(attacks ? MoveStyle.Run : MoveStyle.Walk, input.GetMoveStyleManager().GetMoveStyle());
            Assert.Equal(attacks, distance < 2.5f);
            Assert.Equal(attacks, input.GetAnim().GetBool(AnimatorHashes.isAttack));
        }
    }
}
