/*
 * Checks the trader's animator, frame by frame, as the player comes near and moves away. While the
 * player is far, the trader neither waves nor looks. Once the player comes close, it waves in
 * exactly one frame and raises its look-at weight on every frame, aiming 1.5 units above the
 * player. When the player steps back out, it dances again.
 */
using Core.Character.AI;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class TraderTests
    {
        [Fact]
        public void TraderWavesOnceLooksAtThePlayerAndDancesAgainWhenThePlayerLeaves()
        {
            // The player starts 20 units away, out of the trader's range.
            var player = Scene.New(new Vector3(0f, 13f, 20f));
            var trader = new GameObject("Trader");
            trader.transform.position = new Vector3(0f, 13f, 0f);
            var anim = trader.AddComponent<Animator>();
            trader.AddComponent<TraderAI>();
            Scene.Run(0.5f);
            Assert.False(anim.GetBool("Wave"));
            Assert.Equal(0f, anim.GetLookAtWeight());

            player.transform.position = new Vector3(0f, 13f, 5f);
            var waves = 0;
            var lastWeight = 0f;
            // 50 frames of 0.02 s make one second; the weight must rise strictly on each frame,
            // and a single frame may show Wave.
            for (var frame = 0; frame < 50; frame++)
            {
                EngineLoop.Frame(Scene.FrameTime);
                waves += anim.GetBool("Wave") ? 1 : 0;
                Assert.True(anim.GetLookAtWeight() > lastWeight);
                lastWeight = anim.GetLookAtWeight();
            }
            Assert.Equal(1, waves);
            Assert.False(anim.GetBool("HipHop"));
            Assert.True(lastWeight > 0.9f);
            // The look target is 1.5 units above the player's feet.
            Assert.Equal(player.transform.position + Vector3.up * 1.5f, anim.GetLookAtPosition());

            // At 15 units the player is out of range again, and one frame is enough to switch back
            // to HipHop.
            player.transform.position = new Vector3(0f, 13f, 15f);
            EngineLoop.Frame(Scene.FrameTime);
            Assert.True(anim.GetBool("HipHop"));
            Assert.False(anim.GetBool("Wave"));
        }
    }
}
