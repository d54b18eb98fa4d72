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
    }
}
