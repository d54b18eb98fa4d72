using UnityEngine;
using UnityEngine.AI;
using Xunit;

// The engine's clock and scene are static, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Builds a test scene as the example does: the NavMesh plane at 13 and a Player-tagged object.
    /// </summary>
    public static class Scene
    {
        public const float FrameTime = 0.02f;

        public static GameObject New(Vector3 playerPosition)
        {
            EngineLoop.Clear();
            Random.InitState(1);
            NavMesh.height = 13f;
            var player = new GameObject("Player");
            player.tag = "Player";
            player.transform.position = playerPosition;
            return player;
        }

        public static void Run(float seconds)
        {
            for (var t = 0f; t < seconds; t += FrameTime)
                EngineLoop.Frame(FrameTime);
        }

        // A character placed at the origin stands for its 20 s, walks within walkSeconds to a point where its
        // agent is left stopped, and stands there for restSeconds more.
        public static void AssertWaitsThenWalksAndStops(NavMeshAgent agent, float walkSeconds, float restSeconds)
        {
            Run(19.9f);
            Assert.Equal(new Vector3(0f, 13f, 0f), agent.transform.position);

            var moved = false;
            for (var t = 0f; t < walkSeconds; t += FrameTime)
            {
                EngineLoop.Frame(FrameTime);
                moved |= agent.velocity.sqrMagnitude > 0f;
            }
            Assert.True(moved);
            var arrived = agent.transform.position;
            Assert.NotEqual(new Vector3(0f, 13f, 0f), arrived);
            Assert.True(agent.isStopped);
            Run(restSeconds);
            Assert.Equal(arrived, agent.transform.position);
        }
    }
}
