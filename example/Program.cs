// The start: plays the engine's part and no more. Each act builds one scene (the NavMesh plane above the
// animals' water height, a Player-tagged object and the characters), sets serialized fields as a scene
// file would, runs frames, moves the player as a user would, and prints what happens.
using System;
using UnityEngine;
using UnityEngine.AI;
using Core.Character.AI;

public static partial class Program
{
    public const float FrameTime = 0.02f;

    public static void Main()
    {
        UnityEngine.Random.InitState(1);
        Trader();
        HostileAnimal();
        TimidAnimal();
        Humanoid();
        TutorialEnemy();
        SharedData();
    }

    // A new scene: the plane at 13, above the water height of 12.25, and the player at the given point.
    public static GameObject NewScene(float playerX, float playerZ)
    {
        EmptyScene();
        return NewPlayer(playerX, playerZ);
    }

    public static void EmptyScene()
    {
        EngineLoop.Clear();
        NavMesh.height = 13f;
    }

    public static GameObject NewPlayer(float x, float z)
    {
        var player = new GameObject("Player");
        player.tag = "Player";
        player.transform.position = new Vector3(x, 13f, z);
        return player;
    }

    // Runs frames for the given seconds while the player walks toward a point at walking pace.
    public static void Walk(GameObject player, float toX, float toZ, float seconds, Action eachFrame)
    {
        for (var t = 0f; t < seconds; t += FrameTime)
            Step(player, new Vector3(toX, 13f, toZ), eachFrame);
    }

    // Runs one frame in which the player takes a step toward a point at walking pace.
    public static void Step(GameObject player, Vector3 to, Action eachFrame)
    {
        var way = to - player.transform.position;
        player.transform.position = player.transform.position + way.normalized * Mathf.Clamp(way.magnitude, 0f, 1.5f * FrameTime);
        EngineLoop.Frame(FrameTime);
        eachFrame();
    }

    // Prints, with the time, the flags whenever they change and the values every two seconds.
    public static Action Reporter(Func<string> flags, Func<string> values)
    {
        string lastFlags = null;
        var lastPrint = -2f;
        return () =>
        {
            var now = flags();
            if(now == lastFlags && Time.time - lastPrint < 2f)
                return;
            lastFlags = now;
            lastPrint = Time.time;
            Console.WriteLine("{0,6:F2}s {1}, {2}", Time.time, now, values());
        };
    }

    // The trader waves once as the player comes near, looks at the player, and dances again when the
    // player leaves.
    private static void Trader()
    {
        Console.WriteLine("== Trader");
        var player = NewScene(0f, 20f);
        var trader = new GameObject("Trader");
        trader.transform.position = new Vector3(0f, 13f, 0f);
        var anim = trader.AddComponent<Animator>();
        anim.SetBool("HipHop", true);
        trader.AddComponent<TraderAI>();

        var report = Reporter(
            () => string.Format("Wave {0}, HipHop {1}", anim.GetBool("Wave"), anim.GetBool("HipHop")),
            () => string.Format("look-at weight {0:F2}, distance {1:F2}", anim.GetLookAtWeight(), Vector3.Distance(player.transform.position, trader.transform.position)));
        Walk(player, 0f, 3f, 14f, report);
        Walk(player, 0f, 20f, 14f, report);
    }
}
