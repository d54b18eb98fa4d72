/*
 * Runs a hostile animal's AI through the stub engine loop. It waits and walks to a point, and
 * stays put when no point qualifies. It chases and attacks a player in view, then dies, and while
 * stopped it turns toward its target the short way. Each test builds a fresh scene with the player
 * at a chosen spot and the animal at the origin on the walkable plane.
 */
using Core.Character;
using Core.Character.AI;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

namespace Tests
{
    public class HostileAnimalTests
    {
        private static UnSafetyInput NewAnimal(Vector3 playerPosition, out Collider collider)
        {
            Scene.New(playerPosition);
            var animal = new GameObject("Boar");
            animal.transform.position = new Vector3(0f, NavMesh.height, 0f);
            collider = animal.AddComponent<Collider>();
            var input = animal.AddComponent<UnSafetyInput>();
            // The path goes from the input to its _deadState field and then to that object's
            // _collider. It is set after AddComponent, so the input's Awake has already run before
            // the collider is filled in.
            EngineLoop.SetSerializedField(input, "_deadState._collider", collider);
            return input;
        }

        [Fact]
        public void WaitsThenWalksToAPointAndWaitsAgainOnArrival()
        {
            Collider collider;
            var input = NewAnimal(new Vector3(0f, 13f, 40f), out collider);
            Scene.AssertWaitsThenWalksAndStops(input.GetComponent<NavMeshAgent>(), 6f, 10f);
        }

        [Fact]
        public void WithNoPointAboveTheWaterWalkGoesStraightBackToWait()
        {
            Collider collider;
            var input = NewAnimal(new Vector3(0f, 13f, 40f), out collider);
            // The plane and the animal are both moved to height 12 after the scene is made, so the
            // animal still stands on the plane. After 20.5 seconds it is expected to be stopped
            // and exactly where it started.
            NavMesh.height = 12f;
            input.transform.position = new Vector3(0f, 12f, 0f);
            Scene.Run(20.5f);

            Assert.True(input.GetNavMeshAgent().isStopped);
            Assert.Equal(new Vector3(0f, 12f, 0f), input.transform.position);
        }

        [Fact]
        public void ChasesAPlayerInViewAttacksWithinRangeAndDies()
        {
            Collider collider;
            var input = NewAnimal(new Vector3(0f, 13f, 8f), out collider);
            // The first of these frames runs Start before Update for each behaviour; the player
            // stands 8 units ahead along +z.
            EngineLoop.Frame(Scene.FrameTime);
            EngineLoop.Frame(Scene.FrameTime);
            Assert.True(input.GetAgressive());

            Scene.Run(3f);
            var anim = input.GetComponent<Animator>();
            var distance = Vector3.Distance(input.transform.position, input.GetTargetTransform().position);
            Assert.InRange(distance, 2.8f, 3f);
            Assert.True(input.GetNavMeshAgent().isStopped);
            Assert.True(anim.GetBool(AnimatorHashes.isAttack));

            input.SetDeadState();
            Assert.False(collider.enabled);
            Assert.False(input.GetNavMeshAgent().enabled);
            Assert.True(anim.GetBool("IsDeath"));
            Assert.False(input.GetAgressive());
        }

        [Fact]
        public void WhileStoppedItTurnsTheShortWayAcrossNorth()
        {
            Collider collider;
            var input = NewAnimal(new Vector3(0f, 13f, 8f), out collider);
            EngineLoop.Frame(Scene.FrameTime);
            EngineLoop.Frame(Scene.FrameTime);
            input.transform.eulerAngles = new Vector3(0f, 350f, 0f);
            // The target is about 2.5 away at a bearing of about 10 degrees, so from 350 the short
            // turn crosses north. The 350 to 355 range holds only for a small turn upward from
            // 350, since eulerAngles wraps into 0 to 360 and a turn the long way would read below
            // 350.
            input.GetTargetTransform().position = input.transform.position + new Vector3(0.43f, 0f, 2.46f);
            input.GetNavMeshAgent().angularSpeed = 10f;
            EngineLoop.Frame(Scene.FrameTime);

            Assert.True(input.GetNavMeshAgent().isStopped);
            Assert.InRange(input.transform.eulerAngles.y, 350f, 355f);
        }
    }
}
