/*
 * Two acts each run an animal controller in a fresh scene and print its state as the player moves.
 * Each act builds the player with NewScene and puts an animal at height 13. It wires a Collider
 * into the animal's dead state through a serialized field path. It also builds a Reporter, which
 * prints a line whenever its first function's output changes. Walk and Step advance the engine one
 * frame at a time, so a loop that waits on a flag ends only once the controller sets that flag
 * during a frame. Each act ends by calling SetDeadState directly and printing the death trigger,
 * the flag, the collider and the agent.
 */
using System;
using UnityEngine;
using Core.Character;
using Core.Character.AI;

public static partial class Program
{
    // The hostile animal waits, wanders, turns on the player who comes near, and is ended.
    private static void HostileAnimal()
    {
        Console.WriteLine("== Hostile animal");
        var player = NewScene(0f, 40f);
        var animal = new GameObject("Boar");
        animal.transform.position = new Vector3(0f, 13f, 0f);
        var collider = animal.AddComponent<Collider>();
        var input = animal.AddComponent<UnSafetyInput>();
        // The dead state reads its collider from a serialized field, so it is injected here by
        // field path, as a scene file would hold it.
        EngineLoop.SetSerializedField(input, "_deadState._collider", collider);
        var anim = animal.GetComponent<Animator>();
        var report = Reporter(
            () => string.Format("aggressive {0}, isAttack {1}", input.GetAgressive(), anim.GetBool(AnimatorHashes.isAttack)),
            () => string.Format("Vert {0:F2}, distance {1:F2}", anim.GetFloat(AnimatorHashes.Vert), Vector3.Distance(player.transform.position, animal.transform.position)));

        Console.WriteLine("The player stands far off.");
        // For 25 seconds the player stays 40 units off, out of reach, so only the animal's own
        // waiting and wandering show.
        Walk(player, 0f, 40f, 25f, report);
        Console.WriteLine("The player walks up to the animal.");
        // Each step heads for the animal's current position; the loop has no time limit and ends
        // only when the controller turns aggressive.
        while (!input.GetAgressive())
            Step(player, animal.transform.position, report);
        Console.WriteLine("The player backs away.");
        // The target player*2 − animal is the animal's position mirrored through the player, so
        // each step leads straight away from it, for about 300 frames of 0.02 s.
        for (var t = 0f; t < 6f; t += FrameTime)
            Step(player, player.transform.position * 2f - animal.transform.position, report);
        input.SetDeadState();
        Console.WriteLine("SetDeadState: IsDeath {0}, aggressive {1}, collider {2}, agent {3}", anim.GetBool("IsDeath"), input.GetAgressive(), collider.enabled, input.GetNavMeshAgent().enabled);
    }

    // The timid animal stands still until the tutorial is completed, then waits and wanders, flees
    // from sight, noise or a hit, calms down at a safe distance, and is ended.
    private static void TimidAnimal()
    {
        Console.WriteLine("== Timid animal");
        var player = NewScene(0f, 40f);
        var logic = new GameObject("SharedLogic").AddComponent<ConcreteSharedLogic.src.UnitySharedLogic>();
        var animal = new GameObject("Deer");
        animal.transform.position = new Vector3(0f, 13f, 0f);
        var collider = animal.AddComponent<Collider>();
        var input = animal.AddComponent<SafetyInput>();
        // AnimalSafetyDead.Enter disables this collider, so it has to be set before SetDeadState
        // is called.
        EngineLoop.SetSerializedField(input, "_deadState._collider", collider);
        input.SetSpeeds(2f, 6f);
        var anim = animal.GetComponent<Animator>();
        var report = Reporter(
            () => string.Format("fleeing {0}, speed {1}", input.GetFleed(), input.GetNavMeshAgent().speed),
            () => string.Format("distance {0:F2}", Vector3.Distance(player.transform.position, animal.transform.position)));

        Console.WriteLine("The tutorial is not completed yet.");
        // Five seconds pass before the tutorial is completed, to show the animal's behaviour in
        // that phase.
        Walk(player, 0f, 40f, 5f, report);
        logic.SharedLogic.Get<SharedLogic.ConcreteSharedLogic.src.Modules.TutorialModule>().CompleteTutorial();
        Console.WriteLine("The tutorial is completed.");
        Walk(player, 0f, 40f, 25f, report);
        Console.WriteLine("The player walks round to the front of the animal.");
        // A point 6 units in front of the animal lies within the 10-unit catch radius and its
        // view, so sight starts the flee; the loop ends only when fleeing is set.
        while (!input.GetFleed())
            Step(player, animal.transform.position + animal.transform.forward * 6f, report);
        // Walking to its own position holds the player still for 8 seconds, while the flee runs
        // until the animal is 15 units off or arrives.
        Walk(player, player.transform.position.x, player.transform.position.z, 8f, report);
        foreach (var scare in new Action[] { input.Listen, input.SetDamage })
        {
            Console.WriteLine("The player creeps up behind the animal, and it " + (scare == input.Listen ? "hears a noise." : "is hit."));
            // Approaching from behind and stopping at 6 units keeps outside the 3-unit radius
            // where facing is ignored, so the scare itself, not sight, starts the flee.
            while (Vector3.Distance(player.transform.position, animal.transform.position) > 6f)
                Step(player, animal.transform.position - animal.transform.forward * 5f, report);
            scare();
            Walk(player, player.transform.position.x, player.transform.position.z, 8f, report);
        }
        input.SetDeadState();
        Console.WriteLine("SetDeadState: IsDeath {0}, fleeing {1}, collider {2}, agent {3}", anim.GetBool("IsDeath"), input.GetFleed(), collider.enabled, input.GetNavMeshAgent().enabled);
    }
}
