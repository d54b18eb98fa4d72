/*
 * Converts four game enums, two networking enums and the CryptoData class to and from MessagePack
 * bytes. Each formatter follows the library's IMessagePackFormatter contract: Serialize returns
 * how many bytes it wrote at offset, and Deserialize reports through readSize how many bytes it
 * consumed, so callers can chain them along one buffer. The enum formatters store the value as one
 * unsigned byte and cast it back on read. CryptoData is stored as a three-element array in the
 * field order Data, Order, Hash, with nil standing for null. Its OnBeforeSerialize hook runs
 * before any bytes are written, and OnAfterDeserialize runs after all three fields are set.
 */
namespace MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules
{

    /// <summary>
    /// Holds no state, and the resolver argument goes unused because a single byte needs no nested
    /// formatter. The five enum formatters below repeat this pattern exactly and differ only in
    /// target type and namespace.
    /// </summary>
    public sealed class EquipTypeFormatter : IMessagePackFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.EquipType>
    {
        public EquipTypeFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::SharedLogic.ConcreteSharedLogic.src.Modules.EquipType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // The enum is narrowed to byte before writing, so a value round-trips intact only
            // while its underlying number lies in 0 to 255. The return value is the byte count
            // written, which the caller adds to its offset.
            return global::MessagePack.MessagePackBinary.WriteByte(ref bytes, offset, (byte)value);
        }

        public global::SharedLogic.ConcreteSharedLogic.src.Modules.EquipType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // ReadByte sets readSize to the bytes it consumed. The cast back does not check that
            // the number names a defined member, so a stored 200 comes back as an unnamed
            // EquipType value rather than as a failure of the cast.
            return (global::SharedLogic.ConcreteSharedLogic.src.Modules.EquipType)global::MessagePack.MessagePackBinary.ReadByte(bytes, offset, out readSize);
        }
    }
    /// <summary>
    /// ActionType uses the same one-byte encoding; in the resolver table it is also the key type of
    /// the Dictionary&lt;ActionType, StatisticElement&gt; entry.
    /// </summary>
    public sealed class ActionTypeFormatter : IMessagePackFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.ActionType>
    {
        public ActionTypeFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::SharedLogic.ConcreteSharedLogic.src.Modules.ActionType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.MessagePackBinary.WriteByte(ref bytes, offset, (byte)value);
        }

        public global::SharedLogic.ConcreteSharedLogic.src.Modules.ActionType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::SharedLogic.ConcreteSharedLogic.src.Modules.ActionType)global::MessagePack.MessagePackBinary.ReadByte(bytes, offset, out readSize);
        }
    }
    /// <summary>
    /// TemporaryStats uses the same one-byte encoding and is also the key type of the
    /// Dictionary&lt;TemporaryStats, int&gt; entry in the resolver table.
    /// </summary>
    public sealed class TemporaryStatsFormatter : IMessagePackFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.TemporaryStats>
    {
        public TemporaryStatsFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::SharedLogic.ConcreteSharedLogic.src.Modules.TemporaryStats value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.MessagePackBinary.WriteByte(ref bytes, offset, (byte)value);
        }

        public global::SharedLogic.ConcreteSharedLogic.src.Modules.TemporaryStats Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::SharedLogic.ConcreteSharedLogic.src.Modules.TemporaryStats)global::MessagePack.MessagePackBinary.ReadByte(bytes, offset, out readSize);
        }
    }
    /// <summary>
    /// TutorialStep uses the same one-byte encoding and is also the key type of the
    /// Dictionary&lt;TutorialStep, short&gt; entry in the resolver table.
    /// </summary>
    public sealed class TutorialStepFormatter : IMessagePackFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.TutorialStep>
    {
        public TutorialStepFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::SharedLogic.ConcreteSharedLogic.src.Modules.TutorialStep value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.MessagePackBinary.WriteByte(ref bytes, offset, (byte)value);
        }

        public global::SharedLogic.ConcreteSharedLogic.src.Modules.TutorialStep Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::SharedLogic.ConcreteSharedLogic.src.Modules.TutorialStep)global::MessagePack.MessagePackBinary.ReadByte(bytes, offset, out readSize);
        }
    }
}
namespace MessagePack.Formatters.Networking
{
    /// <summary>
    /// The two networking enums use the same one-byte encoding as the module enums above.
    /// </summary>
    public sealed class CommandsCodesFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Networking.CommandsCodes>
    {
        public CommandsCodesFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::Networking.CommandsCodes value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.MessagePackBinary.WriteByte(ref bytes, offset, (byte)value);
        }

        public global::Networking.CommandsCodes Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Networking.CommandsCodes)global::MessagePack.MessagePackBinary.ReadByte(bytes, offset, out readSize);
        }
    }
    public sealed class ResponseStatusFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Networking.ResponseStatus>
    {
        public ResponseStatusFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::Networking.ResponseStatus value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.MessagePackBinary.WriteByte(ref bytes, offset, (byte)value);
        }

        public global::Networking.ResponseStatus Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Networking.ResponseStatus)global::MessagePack.MessagePackBinary.ReadByte(bytes, offset, out readSize);
        }
    }
}
namespace MessagePack.Formatters.SharedLogic
{
    /// <summary>
    /// Fields are identified by array position, not by name. The order of writes in Serialize must
    /// therefore match the case numbers in Deserialize, and already stored bytes depend on that
    /// order staying fixed.
    /// </summary>
    public sealed class CryptoDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::SharedLogic.CryptoData>
    {
        public CryptoDataFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::SharedLogic.CryptoData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null object becomes the nil code, and its length is returned; OnBeforeSerialize is
            // not called.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            // Runs before the header is written, so any change it makes to Data, Order or Hash is
            // what gets stored.
            value.OnBeforeSerialize();
            var startOffset = offset;
            // Announces exactly three elements. A count below 16 fits the one-byte fixed-array
            // header, so no length check is needed here.
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 3);
            // Both byte[] fields go through whatever byte[] formatter the resolver supplies, so a
            // null Data or Order is encoded by that formatter and not here.
            offset += formatterResolver.GetFormatterWithVerify<byte[]>().Serialize(ref bytes, offset, value.Data, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<byte[]>().Serialize(ref bytes, offset, value.Order, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value.Hash);
            // The size is the distance the cursor moved. For example, starting at 10 with parts of
            // 1, 6, 6 and 2 bytes, offset ends at 25, and 15 is returned.
            return offset - startOffset;
        }

        public global::SharedLogic.CryptoData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                // Nil is one byte long, so readSize is 1 and null is returned without creating an
                // object or running OnAfterDeserialize.
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            // readSize briefly holds the header's length so the cursor can skip it. It is
            // reassigned for each element and finally set to the total.
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            byte[] __Data__ = default(byte[]);
            byte[] __Order__ = default(byte[]);
            int __Hash__ = default(int);
            // The loop index serves as the key: 0 is Data, 1 is Order, 2 is Hash. An array shorter
            // than three leaves the later fields at their defaults (null arrays, Hash 0).
            for (int i = 0; i < length; i++)
            {
                var key = i;

                switch (key)
                {
                    case 0:
                        __Data__ = formatterResolver.GetFormatterWithVerify<byte[]>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __Order__ = formatterResolver.GetFormatterWithVerify<byte[]>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __Hash__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    default:
                        // An element past index 2 is skipped as a whole block, so a longer array
                        // still decodes and its extra entries are ignored.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                // Each branch set readSize to what it consumed, so adding it puts offset on the
                // first byte of the next element.
                offset += readSize;
            }

            // Replaces the last element's size with the full span from the nil check onward,
            // header included.
            readSize = offset - startOffset;

            // The object is created only after every element is read, through the parameterless
            // constructor, and then its properties are assigned.
            var ____result = new global::SharedLogic.CryptoData();
            ____result.Data = __Data__;
            ____result.Order = __Order__;
            ____result.Hash = __Hash__;
            // Called only after all three fields are assigned, so it sees the complete decoded
            // state.
            ____result.OnAfterDeserialize();
            return ____result;
        }
    }
}
