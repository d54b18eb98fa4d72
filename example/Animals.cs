using System;
using UnityEngine;
using Core.Character;
using Core.Character.AI;

public static partial class Program
{
    // Job 2: the hostile animal waits, wanders, turns on the player who comes near, and is ended.
    private static void HostileAnimal()
    {
        Console.WriteLine("== Hostile animal");
        var player = NewScene(0f, 40f);
        var animal = new GameObject("Boar");
        animal.transform.position = new Vector3(0f, 13f, 0f);
        var collider = animal.AddComponent<Collider>();
        var input = animal.AddComponent<UnSafetyInput>();
        EngineLoop.SetSerializedField(input, "_deadState._collider", collider);
        var anim = animal.GetComponent<Animator>();
        var report = Reporter(
            () => string.Format("aggressive {0}, isAttack {1}", input.GetAgressive(), anim.GetBool(AnimatorHashes.isAttack)),
            () => string.Format("Vert {0:F2}, distance {1:F2}", anim.GetFloat(AnimatorHashes.Vert), Vector3.Distance(player.transform.position, animal.transform.position)));

        Console.WriteLine("The player stands far off.");
        Walk(player, 0f, 40f, 25f, report);
        Console.WriteLine("The player walks up to the animal.");
        while (!input.GetAgressive())
            Step(player, animal.transform.position, report);
        Console.WriteLine("The player backs away.");
        for (var t = 0f; t < 6f; t += FrameTime)
            Step(player, player.transform.position * 2f - animal.transform.position, report);
        input.SetDeadState();
        Console.WriteLine("SetDeadState: IsDeath {0}, aggressive {1}, collider {2}, agent {3}", anim.GetBool("IsDeath"), input.GetAgressive(), collider.enabled, input.GetNavMeshAgent().enabled);
    }
}
