/*
 * Drives a SafetyInput deer on a simulated clock and checks its behaviour against where the player
 * stands. Until the tutorial is completed, the deer does not move. After completion, it waits
 * about 20 s and then walks at speed 2. A noise, a hit or a nearby player makes it flee at speed 6
 * and then calm down; a fearless deer ignores the nearby player. The dead state turns off the
 * collider and the agent and sets the death animator flag.
 */
using ConcreteSharedLogic.src;
using Core.Character.AI;
using SharedLogic.ConcreteSharedLogic.src.Modules;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class TimidAnimalTests
    {
        // SafetyInput keeps the first player it finds in a static field, so every scene here uses that one.
        private static Transform _player;

        private static SafetyInput NewAnimal(Vector3 playerPosition, bool completed, bool fearless = false)
        {
            var player = Scene.New(playerPosition).transform;
            _player = _player ?? player;
            // Both this scene's player and the first one end up at playerPosition, so whichever
            // one SafetyInput reads is the same distance away.
            _player.position = playerPosition;
            var logic = new GameObject("SharedLogic").AddComponent<UnitySharedLogic>();
            if(completed)
                logic.SharedLogic.Get<TutorialModule>().CompleteTutorial();
            var animal = new GameObject("Deer");
            animal.transform.position = new Vector3(0f, 13f, 0f);
            var input = animal.AddComponent<SafetyInput>();
            EngineLoop.SetSerializedField(input, "_fearless", fearless);
            // The dotted path reaches into the dead-state object, giving SetDeadState a collider
            // to disable.
            EngineLoop.SetSerializedField(input, "_deadState._collider", animal.AddComponent<Collider>());
            // Walking speed 2 and fleeing speed 6; the tests read these back from the agent to
            // tell calm from fleeing.
            input.SetSpeeds(2f, 6f);
            return input;
        }

        [Fact]
        public void StaysStillUntilTheTutorialIsCompletedThenWaitsAndWalks()
        {
            // The player is 40 units away, far enough that only the tutorial gate holds the deer
            // still.
            var input = NewAnimal(new Vector3(0f, 13f, 40f), false);
            Scene.Run(25f);
            Assert.Equal(new Vector3(0f, 13f, 0f), input.transform.position);

            UnitySharedLogic.Instance.SharedLogic.Get<TutorialModule>().CompleteTutorial();
            // 19.9 s is just short of the 20 s wait, so the deer must still be at the origin.
            Scene.Run(19.9f);
            Assert.Equal(new Vector3(0f, 13f, 0f), input.transform.position);
            Assert.Equal(2f, input.GetNavMeshAgent().speed);
            Scene.Run(0.5f);
            Assert.True(input.GetNavMeshAgent().velocity.sqrMagnitude > 0f);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ANoiseOrAHitMakesItRunToASafeDistanceAndCalmDown(bool hit)
        {
            // The player is 6 units away; one quiet second passes before the noise or hit.
            var input = NewAnimal(new Vector3(0f, 13f, -6f), true);
            Scene.Run(1f);
            if(hit)
                input.SetDamage();
            else
                input.Listen();
            Scene.Run(0.5f);
            Assert.True(input.GetFleed());
            Assert.Equal(6f, input.GetNavMeshAgent().speed);

            Scene.Run(4f);
            Assert.False(input.GetFleed());
            Assert.Equal(2f, input.GetNavMeshAgent().speed);
            // After about 4.5 s of fleeing, the deer has put at least 15 units between itself and
            // the player.
            Assert.True(Vector3.Distance(input.transform.position, _player.position) >= 15f);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void FleesFromAPlayerInViewUnlessFearlessAndDies(bool fearless)
        {
            // At 8 units, half a second is enough for a deer that is not fearless to start
            // fleeing.
            var input = NewAnimal(new Vector3(0f, 13f, 8f), true, fearless);
            Scene.Run(0.5f);
            Assert.Equal(!fearless, input.GetFleed());

            input.SetDeadState();
            Assert.False(input.GetFleed());
            Assert.False(input.GetComponent<Collider>().enabled);
            Assert.False(input.GetNavMeshAgent().enabled);
            Assert.True(input.GetAnimator().GetBool("IsDeath"));
        }

        [Fact]
        public void KilledBeforeTheTutorialIsCompletedItDiesAndStaysDead()
        {
            // Killed while still gated by the tutorial; completing the tutorial afterwards must
            // not revive its agent or move it.
            var input = NewAnimal(new Vector3(0f, 13f, 40f), false);
            Scene.Run(1f);
            input.SetDeadState();
            Assert.False(input.GetNavMeshAgent().enabled);
            Assert.True(input.GetAnimator().GetBool("IsDeath"));

            UnitySharedLogic.Instance.SharedLogic.Get<TutorialModule>().CompleteTutorial();
            Scene.Run(25f);
            Assert.False(input.GetNavMeshAgent().enabled);
            Assert.Equal(new Vector3(0f, 13f, 0f), input.transform.position);
        }
    }
}
