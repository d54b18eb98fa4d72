/*
 * Two acts run humanoid controllers. The first idles, wanders and attacks the player it spots. The
 * second is the tutorial enemy, which waits for a player, chases it and takes health through an
 * attack event. As in the animal acts, Step advances one frame while moving the player, and a
 * Reporter prints on a flag change or every two seconds. The tutorial act sends the attack event
 * itself by message on a fixed timing.
 */
using System;
using UnityEngine;
using Core.Character;
using Core.Character.AI;

public static partial class Program
{
    // The humanoid idles, wanders after its waiting time, and attacks the player it spots.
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
        // The player stays 60 units off for 40 seconds, so only the humanoid's own idling and
        // wandering show.
        Walk(player, 0f, 60f, 40f, report);
        Console.WriteLine("The player walks round to the front of the humanoid, then away.");
        // The loop has no time limit and ends only once the attack input has set isAttack.
        while (!anim.GetBool(AnimatorHashes.isAttack))
            Step(player, humanoid.transform.position + humanoid.transform.forward * 6f, report);
        for (var t = 0f; t < 4f; t += FrameTime)
            Step(player, player.transform.position * 2f - humanoid.transform.position, report);
    }

    // The tutorial enemy waits for a player, runs to it, and hits it for 8 whenever its attack
    // animation's event fires.
    private static void TutorialEnemy()
    {
        Console.WriteLine("== Tutorial enemy");
        EmptyScene();
        var enemy = new GameObject("TutorMob");
        enemy.transform.position = new Vector3(0f, 13f, 0f);
        // The enemy is added before any Player-tagged object exists, to show what it does with no
        // target.
        enemy.AddComponent<HumanoidTutorInput>();
        var anim = enemy.GetComponent<Animator>();
        Console.WriteLine("No player yet.");
        // One second of frames, about 50 at 0.02 s, with no player in the scene.
        for (var t = 0f; t < 1f; t += FrameTime)
            EngineLoop.Frame(FrameTime);
        Console.WriteLine("isAttack {0}, position {1}", anim.GetBool(AnimatorHashes.isAttack), enemy.transform.position);

        var player = NewPlayer(0f, 20f);
        var health = player.AddComponent<CharacterHealth>();
        var report = Reporter(
            () => string.Format("move style {0}, isAttack {1}", enemy.GetComponent<MoveStyleManager>().GetMoveStyle(), anim.GetBool(AnimatorHashes.isAttack)),
            () => string.Format("distance {0:F2}, player's health {1}", Vector3.Distance(player.transform.position, enemy.transform.position), health.GetHealth()));
        Console.WriteLine("A player appears.");
        // Stepping toward its own position keeps the player still for 12 seconds while the enemy
        // comes to it.
        for (var t = 0f; t < 12f; t += FrameTime)
        {
            // The attack animation fires its event once a second while isAttack is set.
            Step(player, player.transform.position, report);
            // Time.time / 0.02 counts frames, so every 50th frame, once a second, the event is
            // sent while isAttack holds; at Time.time 3.00 the frame count is 150 and 150 % 50 =
            // 0.
            if(anim.GetBool(AnimatorHashes.isAttack) && (int)(Time.time / FrameTime) % 50 == 0)
            {
                // SendMessage invokes by name any MobAttackEvent method on the enemy's components.
                enemy.SendMessage("MobAttackEvent");
                Console.WriteLine("Attack event: player's health {0}", health.GetHealth());
            }
        }
    }
}
