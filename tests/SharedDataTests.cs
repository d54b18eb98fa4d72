/*
 * Checks the MessagePack wire format of the shared data types through one composite resolver that
 * every test uses. Enums go out as their raw byte. CryptoData goes out as a three-element array of
 * data, order and hash, and reading it rejects a payload whose hash no longer matches. The
 * generated resolver answers only for the types it lists, and StandardResolver covers everything
 * else, such as strings and dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ConcreteSharedLogic.Modules;
using MessagePack;
using MessagePack.Resolvers;
using Networking;
using SharedLogic;
using SharedLogic.ConcreteSharedLogic.src.Modules;
using Xunit;

namespace Tests
{
    public class SharedDataTests
    {
        // Not listed by the generated resolver, though its base class is.
        private class LocalRegion : Region { }

        // The generated resolver first, StandardResolver after it; CompositeResolver is registered once.
        private static readonly IFormatterResolver Resolver = Register();

        /// <summary>
        /// Runs once, from the static field initializer, so the global CompositeResolver is
        /// registered a single time per test process.
        /// </summary>
        private static IFormatterResolver Register()
        {
            CompositeResolver.Register(GeneratedResolver.Instance, StandardResolver.Instance);
            return CompositeResolver.Instance;
        }

        /// <summary>
        /// Both helpers pass Resolver explicitly, so each call goes through the same composite: the
        /// generated formatters first, then the standard ones.
        /// </summary>
        private static byte[] Write<T>(T value) { return MessagePackSerializer.Serialize(value, Resolver); }
        private static T Read<T>(byte[] bytes) { return MessagePackSerializer.Deserialize<T>(bytes, Resolver); }

        [Fact]
        public void EnumsGoOutAsOneByteAndReadBack()
        {
            // The value 7 fits a positive fixint, so the whole payload is the single byte 7.
            Assert.Equal(new byte[] { 7 }, Write((TutorialStep)7));
            Assert.Equal((TutorialStep)7, Read<TutorialStep>(new byte[] { 7 }));
            Assert.Equal((CommandsCodes)3, Read<CommandsCodes>(Write((CommandsCodes)3)));
        }

        [Fact]
        public void CryptoDataGoesOutAsDataOrderHashAndIsCheckedOnReading()
        {
            var data = new CryptoData { Data = new byte[] { 1, 2 }, Order = new byte[] { 1, 0 } };
            var bytes = Write(data);
            // 0x93 is an array of three; each 0xC4 is a bin8 with length 2, followed by the bytes
            // of Data and then of Order.
            Assert.Equal(new byte[] { 0x93, 0xC4, 2, 1, 2, 0xC4, 2, 1, 0 }, bytes.Take(9));
            // The hash starts at offset 9, and size reports how many bytes its integer encoding
            // took; the next line checks that nothing follows it.
            Assert.Equal(data.Hash, MessagePackBinary.ReadInt32(bytes, 9, out var size));
            Assert.Equal(bytes.Length, 9 + size);
            var back = Read<CryptoData>(bytes);
            Assert.Equal(new object[] { data.Data, data.Order, data.Hash }, new object[] { back.Data, back.Order, back.Hash });

            // A null CryptoData is written as the MessagePack nil byte 0xC0, and reading nil gives
            // null back.
            Assert.Equal(new byte[] { 0xC0 }, Write<CryptoData>(null));
            Assert.Null(Read<CryptoData>(new byte[] { 0xC0 }));

            // A fourth element is skipped.
            var longer = bytes.Concat(new byte[] { 0xA1, (byte)'x' }).ToArray();
            // The header now claims four elements, and the fixstr "x" appended above is the
            // fourth.
            longer[0] = 0x94;
            Assert.Equal(data.Data, Read<CryptoData>(longer).Data);

            // Offset 3 holds Data[0], so changing it from 1 to 9 leaves the stored hash stale, and
            // reading throws.
            bytes[3] = 9;
            Assert.Throws<InvalidOperationException>(() => Read<CryptoData>(bytes));
        }

        [Fact]
        public void TheResolverServesOnlyTheTypesItLists()
        {
            Assert.NotNull(GeneratedResolver.Instance.GetFormatter<Region>());
            // LocalRegion derives from Region, but the lookup is by exact type, so it gets no
            // formatter.
            Assert.Null(GeneratedResolver.Instance.GetFormatter<LocalRegion>());
            Assert.Null(GeneratedResolver.Instance.GetFormatter<string>());
        }

        [Fact]
        public void CollectionsAndObjectTypesRoundTrip()
        {
            var steps = new Dictionary<TutorialStep, short> { { (TutorialStep)1, 300 }, { (TutorialStep)2, -1 } };
            Assert.Equal(steps, Read<Dictionary<TutorialStep, short>>(Write(steps)));

            // Two elements: a Region written as an empty array (0x90), then nil for the null
            // entry.
            Assert.Equal(new byte[] { 0x92, 0x90, 0xC0 }, Write(new List<Region> { new Region(), null }));
            // Any array reads as a new object, its elements skipped; nil reads as null.
            var regions = Read<List<Region>>(new byte[] { 0x92, 0x92, 1, 0xA1, (byte)'x', 0xC0 });
            Assert.IsType<Region>(regions[0]);
            Assert.Null(regions[1]);
        }
    }
}
