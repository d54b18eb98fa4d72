/*
 * Gives shared-data, save and networking types a MessagePack formatter that carries no member
 * data. The generic base writes one byte per value. On reading, it consumes a whole array whatever
 * it holds and returns a freshly constructed object. Each sealed subclass only fixes T to one
 * target type and sits in a namespace made of MessagePack.Formatters plus that type's own
 * namespace. The base keeps no state and neither method reads formatterResolver, so one instance
 * can serve any number of calls.
 */
namespace MessagePack.Formatters
{
    /// <summary>
    /// Writes a type with no members as nil for null and an empty array otherwise. Reads nil as default and any
    /// array as a new object, skipping the array's elements.
    /// </summary>
    public abstract class EmptyObjectFormatter<T> : global::MessagePack.Formatters.IMessagePackFormatter<T> where T : new()
    {
        /// <summary>
        /// Both branches write exactly one byte and return 1 as the count written. For a
        /// non-nullable struct T the comparison with null is always false, so such a value always
        /// takes the array branch. bytes is passed by ref so the writer can swap in a larger
        /// buffer, and callers must keep using the reference they get back.
        /// </summary>
        public int Serialize(ref byte[] bytes, int offset, T value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            // A count of zero fits the short, fixed header form this writer produces, so the
            // header is a single byte whatever T is.
            return global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
        }

        /// <summary>
        /// readSize tells the caller how many bytes this value took so it can move on to the next
        /// value. It must cover the whole array, elements included, or the caller would resume
        /// inside it.
        /// </summary>
        public T Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // A nil here stands for a null that was written; nothing after it belongs to this
            // value.
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                // Nil is a single byte, so exactly one is consumed. default(T) is null for a class
                // and a zeroed value for a struct.
                readSize = 1;
                return default(T);
            }

            // Kept so the total consumed can be measured once the elements have been skipped.
            var startOffset = offset;
            // readSize first receives only the header's length, which grows with the element
            // count, from 1 byte for the short form up to 5 for the longest; it is overwritten
            // below.
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            // Elements are skipped rather than read, so an array holding member data is accepted
            // and dropped. Example: a one-byte header, a one-byte integer and a two-byte string
            // move offset by 1, then 1, then 2.
            for (int i = 0; i < length; i++)
            {
                // ReadNextBlock returns the byte size of one complete value, nested arrays and
                // maps included, so each pass steps over one element whatever its shape.
                offset += global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
            }

            // In the example above this gives 4, the header plus both elements.
            readSize = offset - startOffset;
            // The object comes from the parameterless constructor that the new() constraint
            // requires of every T; nothing from the input is copied into it.
            return new T();
        }
    }
}
namespace MessagePack.Formatters.SharedLogic
{
    /// <summary>
    /// These four and every formatter below add nothing to the base. Each is sealed, has an empty
    /// body and differs only in its T, so each target type is written as nil or an empty array and
    /// read back as default or new T().
    /// </summary>
    public sealed class SafeByteFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.SafeByte> { }
    public sealed class SafeIntFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.SafeInt> { }
    public sealed class SafeFloatFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.SafeFloat> { }
    public sealed class SafeLongFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.SafeLong> { }
}
namespace MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.Items
{
    /// <summary>
    /// The namespace joins MessagePack.Formatters to the target's namespace, here
    /// SharedLogic.ConcreteSharedLogic.Items. Formatters for like-named types in different
    /// namespaces therefore do not clash.
    /// </summary>
    public sealed class GameItemsStackFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.Items.GameItemsStack> { }
}
namespace MessagePack.Formatters.ConcreteSharedLogic.src.Items
{
    /// <summary>
    /// This target's namespace lacks the SharedLogic prefix and adds a src segment, so its
    /// formatter lands in a group of its own.
    /// </summary>
    public sealed class GameItemStorageFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.src.Items.GameItemStorage> { }
}
namespace MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules
{
    /// <summary>
    /// Each state type of SharedLogic.ConcreteSharedLogic.src.Modules gets one formatter here. Each
    /// target must keep a public parameterless constructor, or the new() constraint on the base
    /// stops these classes compiling.
    /// </summary>
    public sealed class BlackMarkModuleStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.BlackMarkModuleState> { }
    public sealed class RecipeStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.RecipeState> { }
    public sealed class ActiveCraftFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.ActiveCraft> { }
    public sealed class CraftStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.CraftState> { }
    public sealed class DebugStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.DebugState> { }
    public sealed class DropStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.DropState> { }
    public sealed class EquipmentModuleStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.EquipmentModuleState> { }
    public sealed class ConcreteFabriqueStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.ConcreteFabriqueState> { }
    public sealed class FabriquesStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.FabriquesState> { }
    public sealed class SharedVector3Formatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.SharedVector3> { }
    public sealed class IslandObjectFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.IslandObject> { }
    public sealed class SphereInfoFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.SphereInfo> { }
    public sealed class PlayerDieInfoFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.PlayerDieInfo> { }
    public sealed class IslandObjectStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.IslandObjectState> { }
    /// <summary>
    /// A type with no data matches this formatter's output exactly: one byte is written and a new
    /// EmptyState comes back.
    /// </summary>
    public sealed class EmptyStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.EmptyState> { }
    public sealed class MoneyModuleStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.MoneyModuleState> { }
    public sealed class ProVersionStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.ProVersionState> { }
    public sealed class SavesMigrationModuleStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationModuleState> { }
    public sealed class ShopElementFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.ShopElement> { }
    public sealed class AllShopElementsFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.AllShopElements> { }
    public sealed class SkillpointsStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.SkillpointsState> { }
    public sealed class StatisticElementFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.StatisticElement> { }
    public sealed class StatisticFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.Statistic> { }
    public sealed class StoragesModuleStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.StoragesModuleState> { }
    public sealed class TradeIslandModuleStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.TradeIslandModuleState> { }
    public sealed class TutorialStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.TutorialState> { }
}
namespace MessagePack.Formatters.ConcreteSharedLogic.Modules
{
    /// <summary>
    /// The ConcreteSharedLogic.Modules group has no src segment, so these formatters live apart
    /// from the ConcreteSharedLogic.src.Modules ones further on.
    /// </summary>
    public sealed class BuildContainerFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.BuildContainer> { }
    public sealed class BuildContainersFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.BuildContainers> { }
    public sealed class EnergyFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.Energy> { }
    public sealed class ExampleStateFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.ExampleState> { }
    public sealed class ExperienceFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.Experience> { }
    public sealed class FurnitureContainerFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.FurnitureContainer> { }
    public sealed class FurnitureContainersFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.FurnitureContainers> { }
    public sealed class RegionFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.Region> { }
    public sealed class GlobalMapRegionModuleObjFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.GlobalMapRegionModuleObj> { }
    public sealed class MailObjectFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.MailObject> { }
    public sealed class MailStorageObjectFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.MailStorageObject> { }
    public sealed class PlayerStatsFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.PlayerStats> { }
    public sealed class QuestContainerObjFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.QuestContainerObj> { }
    public sealed class QuestContainerFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.QuestContainer> { }
    public sealed class RaftTravelPositionsFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.RaftTravelPositions> { }
    public sealed class RandomGenIslandFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.RandomGenIsland> { }
    public sealed class RandomIslandsFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.RandomIslands> { }
    public sealed class SpecialOfferFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.SpecialOffer> { }
    public sealed class SpecialOfferObjectFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.SpecialOfferObject> { }
    public sealed class TimeStorageFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.Modules.TimeStorage> { }
}
namespace MessagePack.Formatters.ConcreteSharedLogic.src.Modules
{
    /// <summary>
    /// These three serve ConcreteSharedLogic.src.Modules, a third module namespace besides the two
    /// above.
    /// </summary>
    public sealed class TradeIteInfoFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.src.Modules.TradeIteInfo> { }
    public sealed class TradeStateModuleFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.src.Modules.TradeStateModule> { }
    public sealed class PlayInventoryInfoFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.src.Modules.PlayInventoryInfo> { }
}
namespace MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData
{
    /// <summary>
    /// A nested target type is named by its outer and inner class joined with an underscore, since
    /// a class name cannot hold the dot of VersionOneMigrator.WithDurabilitySerializedItem.
    /// </summary>
    public sealed class VersionOneMigrator_WithDurabilitySerializedItemFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.VersionOneMigrator.WithDurabilitySerializedItem> { }
    public sealed class VersionOneMigrator_EquipmentModuleStateOldFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.VersionOneMigrator.EquipmentModuleStateOld> { }
    /// <summary>
    /// The remaining migration types are top-level in their namespace, so their formatter names
    /// carry no outer-class prefix.
    /// </summary>
    public sealed class SkillpointsStateOldFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.SkillpointsStateOld> { }
    public sealed class EnergyOldFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.EnergyOld> { }
    public sealed class MailObjectOldFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.MailObjectOld> { }
    public sealed class MailStorageObjectOldFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.MailStorageObjectOld> { }
}
namespace MessagePack.Formatters.Networking
{
    /// <summary>
    /// The registration, request and response types get the same formatter, so each arrives on
    /// reading as a newly constructed object of its type.
    /// </summary>
    public sealed class CmdRegistrationDataFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::Networking.CmdRegistrationData> { }
    public sealed class CmdRequestFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::Networking.CmdRequest> { }
    public sealed class CmdResponseFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::Networking.CmdResponse> { }
}
namespace MessagePack.Formatters.ConcreteSharedLogic.src
{
    public sealed class SaveDeltaStructFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::ConcreteSharedLogic.src.SaveDeltaStruct> { }
}
namespace MessagePack.Formatters.SharedLogic.Core
{
    /// <summary>
    /// CommandData and SaveData close the list; like every formatter here, each needs only the
    /// new() constraint to compile and carries no per-type code.
    /// </summary>
    public sealed class CommandDataFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.Core.CommandData> { }
    public sealed class SaveDataFormatter : global::MessagePack.Formatters.EmptyObjectFormatter<global::SharedLogic.Core.SaveData> { }
}
