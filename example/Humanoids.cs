using System;
using UnityEngine;
using Core.Character;
using Core.Character.AI;

public static partial class Program
{
    // Job 4: the humanoid idles, wanders after its waiting time, and attacks the player it spots.
    private static void Humanoid()
    {
        Console.WriteLine("== Humanoid");
        var player = NewScene(0f, 60f);
        var humanoid = new GameObject("Bandit");
        humanoid.transform.position = new Vector3(0f, 13f, 0f);
        var input = humanoid.AddComponent<HumanoidInput>();
        var anim = humanoid.GetComponent<Animator>();
        var report = Reporter(
            () => string.Format("move style {0}, isAttack {1}", input.GetMoveStyleManager().GetMoveStyle(), anim.GetBool(AnimatorHashes.isAttack)),
            () => string.Format("Vert {0:F2}, distance {1:F2}", anim.GetFloat(AnimatorHashes.Vert), Vector3.Distance(player.transform.position, humanoid.transform.position)));

        Console.WriteLine("The player stands far off.");
        Walk(player, 0f, 60f, 40f, report);
        Console.WriteLine("The player walks round to the front of the humanoid, then away.");
        while (!anim.GetBool(AnimatorHashes.isAttack))
            Step(player, humanoid.transform.position + humanoid.transform.forward * 6f, report);
        for (var t = 0f; t < 4f; t += FrameTime)
            Step(player, player.transform.position * 2f - humanoid.transform.position, report);
    }
}
