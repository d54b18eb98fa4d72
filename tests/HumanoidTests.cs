using Core.Character;
using Core.Character.AI;
using UnityEngine;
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
            Scene.Run(19.9f);
            Assert.Equal(new Vector3(0f, 13f, 0f), input.transform.position);

            var moved = false;
            for (var frame = 0; frame < 600; frame++)
            {
                EngineLoop.Frame(Scene.FrameTime);
                moved |= input.GetNavMeshAgent().velocity.sqrMagnitude > 0f;
            }
            Assert.True(moved);
            var arrived = input.transform.position;
            Assert.NotEqual(new Vector3(0f, 13f, 0f), arrived);
            Assert.True(input.GetNavMeshAgent().isStopped);
            Assert.Equal(0f, input.GetAnim().GetFloat(AnimatorHashes.Vert));
            Scene.Run(5f);
            Assert.Equal(arrived, input.transform.position);
        }

        [Theory]
        [InlineData(10f, false, true)]
        [InlineData(-5f, false, false)]
        [InlineData(-30f, true, true)]
        public void AttacksAPlayerInViewAndRangeOrAnyPlayerWhenAggressive(float playerZ, bool isAgressive, bool attacks)
        {
            var input = NewHumanoid(new Vector3(0f, 13f, playerZ), isAgressive);
            Scene.Run(12f);

            var distance = Vector3.Distance(input.transform.position, input.GetTargetTransform().position);
            Assert.Equal(attacks ? MoveStyle.Run : MoveStyle.Walk, input.GetMoveStyleManager().GetMoveStyle());
            Assert.Equal(attacks, distance < 2.5f);
            Assert.Equal(attacks, input.GetAnim().GetBool(AnimatorHashes.isAttack));
        }
    }
}
