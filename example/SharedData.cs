// The shared data goes out through the generated resolver, with StandardResolver after it, and reads back.
using System;
using System.Collections.Generic;
using System.Linq;
using MessagePack;
using MessagePack.Resolvers;
using SharedLogic;
using SharedLogic.ConcreteSharedLogic.src.Modules;

public static partial class Program
{
    /// <summary>
    /// Round-trips three values through MessagePack and prints each encoding in hex beside what
    /// reads back.
    /// </summary>
    private static void SharedData()
    {
        Console.WriteLine("== Shared data");
        // The generated resolver is asked first, and StandardResolver serves the types it has no
        // formatter for; registration comes before the first use of CompositeResolver.Instance.
        CompositeResolver.Register(GeneratedResolver.Instance, StandardResolver.Instance);
        var resolver = CompositeResolver.Instance;

        var crypto = MessagePackSerializer.Serialize(new CryptoData { Data = new byte[] { 1, 2, 3 }, Order = new byte[] { 2, 0, 1 } }, resolver);
        var back = MessagePackSerializer.Deserialize<CryptoData>(crypto, resolver);
        Console.WriteLine("CryptoData {0} -> Data {1}, Order {2}, Hash {3}", Hex(crypto), Hex(back.Data), Hex(back.Order), back.Hash);

        // A raw value is cast to the enum, serialized, read back and printed as its int.
        var step = MessagePackSerializer.Serialize((TutorialStep)5, resolver);
        Console.WriteLine("TutorialStep 5 {0} -> {1}", Hex(step), (int)MessagePackSerializer.Deserialize<TutorialStep>(step, resolver));

        // The dictionary has enum keys and short values, one of them negative, to show that both
        // sides round-trip.
        var steps = MessagePackSerializer.Serialize(new Dictionary<TutorialStep, short> { { (TutorialStep)1, 300 }, { (TutorialStep)2, -1 } }, resolver);
        var read = MessagePackSerializer.Deserialize<Dictionary<TutorialStep, short>>(steps, resolver);
        Console.WriteLine("Dictionary<TutorialStep, short> {0} -> {1}", Hex(steps), string.Join(", ", read.Select(p => (int)p.Key + ": " + p.Value)));
    }

    private static string Hex(byte[] bytes)
    {
        // BitConverter gives dash-separated hex pairs such as 01-02-03, and the dashes become
        // spaces.
        return BitConverter.ToString(bytes).Replace('-', ' ');
    }
}
