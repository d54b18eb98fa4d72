/*
 * Maps a runtime Type to a newly constructed MessagePack formatter for the game's item, module,
 * save-migration and networking types. It works in two steps that share one integer key: a static
 * dictionary turns the exact Type into a number from 0 to 99, and a switch builds the formatter
 * for that number. Keys 0 to 25 are collection types served by the library's generic List, Array
 * and Dictionary formatters. Keys 26 to 32 are the enum and CryptoData formatters from
 * MessagePackUnions.cs, and the rest construct a formatter named after each type. An unregistered
 * type yields null.
 */
using System;
using System.Collections.Generic;

namespace MessagePack.Resolvers
{
    /// <summary>
    /// Has no instance members. Callers use GetFormatter directly, and the only shared state is the
    /// read-only lookup table.
    /// </summary>
    internal static class GeneratedResolverGetFormatterHelper
    {
        /// <summary>
        /// Maps an exact Type to its switch key. Matching uses Type equality, so List&lt;int&gt;
        /// and List&lt;long&gt; are different keys, and a derived class does not match its base
        /// class's entry.
        /// </summary>
        static readonly Dictionary<Type, int> lookup;

        /// <summary>
        /// The runtime runs a static constructor once, before the first access to lookup, so
        /// GetFormatter never sees a partly built table. lookup is private and readonly and is only
        /// filled here, so later calls just read it, and a Dictionary supports concurrent readers
        /// when nothing writes.
        /// </summary>
        static GeneratedResolverGetFormatterHelper()
        {
            // Capacity 100 equals the 100 entries (keys 0 to 99), so filling the table does not
            // resize it. Each number must equal the case label that builds the matching formatter
            // in GetFormatter. A type listed here without a case falls to the default branch and
            // returns null. A duplicate Type in this initializer would make Add throw during type
            // initialization, and the class would then be unusable.
            lookup = new Dictionary<Type, int>(100)
            {
                {typeof(System.Collections.Generic.List<SharedLogic.ConcreteSharedLogic.Items.GameItemsStack>), 0 },
                {typeof(ConcreteSharedLogic.Modules.BuildContainer[]), 1 },
                {typeof(System.Collections.Generic.List<SharedLogic.ConcreteSharedLogic.src.Modules.RecipeState>), 2 },
                {typeof(System.Collections.Generic.List<int>), 3 },
                {typeof(System.Collections.Generic.Dictionary<int, SharedLogic.ConcreteSharedLogic.src.Modules.ConcreteFabriqueState>), 4 },
                {typeof(ConcreteSharedLogic.Modules.FurnitureContainer[]), 5 },
                {typeof(System.Collections.Generic.List<ConcreteSharedLogic.Modules.Region>), 6 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.IslandObject[]), 7 },
                {typeof(System.Collections.Generic.Dictionary<int, SharedLogic.ConcreteSharedLogic.src.Modules.SphereInfo>), 8 },
                {typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, SharedLogic.ConcreteSharedLogic.src.Modules.SphereInfo>>), 9 },
                {typeof(System.Collections.Generic.Dictionary<string, long>), 10 },
                {typeof(System.Collections.Generic.Dictionary<int, ConcreteSharedLogic.src.Modules.TradeIteInfo>), 11 },
                {typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, ConcreteSharedLogic.src.Modules.TradeIteInfo>>), 12 },
                {typeof(System.Collections.Generic.List<ConcreteSharedLogic.Modules.MailObject>), 13 },
                {typeof(System.Collections.Generic.Dictionary<int, int>), 14 },
                {typeof(System.Collections.Generic.List<ConcreteSharedLogic.Modules.QuestContainerObj>), 15 },
                {typeof(System.Collections.Generic.Dictionary<int, ConcreteSharedLogic.Modules.RandomGenIsland>), 16 },
                {typeof(System.Collections.Generic.Dictionary<SharedLogic.ConcreteSharedLogic.src.Modules.EquipType, SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.VersionOneMigrator.WithDurabilitySerializedItem>), 17 },
                {typeof(System.Collections.Generic.List<SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.MailObjectOld>), 18 },
                {typeof(System.Collections.Generic.List<SharedLogic.ConcreteSharedLogic.src.Modules.ShopElement>), 19 },
                {typeof(System.Collections.Generic.List<ConcreteSharedLogic.Modules.SpecialOffer>), 20 },
                {typeof(System.Collections.Generic.Dictionary<SharedLogic.ConcreteSharedLogic.src.Modules.ActionType, SharedLogic.ConcreteSharedLogic.src.Modules.StatisticElement>), 21 },
                {typeof(System.Collections.Generic.Dictionary<SharedLogic.ConcreteSharedLogic.src.Modules.TemporaryStats, int>), 22 },
                {typeof(System.Collections.Generic.Dictionary<int, ConcreteSharedLogic.src.Items.GameItemStorage>), 23 },
                {typeof(System.Collections.Generic.Dictionary<SharedLogic.ConcreteSharedLogic.src.Modules.TutorialStep, short>), 24 },
                {typeof(System.Collections.Generic.Dictionary<int, byte[]>), 25 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.EquipType), 26 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.ActionType), 27 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.TemporaryStats), 28 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.TutorialStep), 29 },
                {typeof(Networking.CommandsCodes), 30 },
                {typeof(Networking.ResponseStatus), 31 },
                {typeof(SharedLogic.CryptoData), 32 },
                {typeof(SharedLogic.SafeByte), 33 },
                {typeof(SharedLogic.ConcreteSharedLogic.Items.GameItemsStack), 34 },
                {typeof(ConcreteSharedLogic.src.Items.GameItemStorage), 35 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.BlackMarkModuleState), 36 },
                {typeof(ConcreteSharedLogic.Modules.BuildContainer), 37 },
                {typeof(ConcreteSharedLogic.Modules.BuildContainers), 38 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.RecipeState), 39 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.ActiveCraft), 40 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.CraftState), 41 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.DebugState), 42 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.DropState), 43 },
                {typeof(SharedLogic.SafeInt), 44 },
                {typeof(ConcreteSharedLogic.Modules.Energy), 45 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.EquipmentModuleState), 46 },
                {typeof(ConcreteSharedLogic.Modules.ExampleState), 47 },
                {typeof(SharedLogic.SafeFloat), 48 },
                {typeof(ConcreteSharedLogic.Modules.Experience), 49 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.ConcreteFabriqueState), 50 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.FabriquesState), 51 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.SharedVector3), 52 },
                {typeof(ConcreteSharedLogic.Modules.FurnitureContainer), 53 },
                {typeof(ConcreteSharedLogic.Modules.FurnitureContainers), 54 },
                {typeof(ConcreteSharedLogic.Modules.Region), 55 },
                {typeof(ConcreteSharedLogic.Modules.GlobalMapRegionModuleObj), 56 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.IslandObject), 57 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.SphereInfo), 58 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.PlayerDieInfo), 59 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.IslandObjectState), 60 },
                {typeof(ConcreteSharedLogic.src.Modules.TradeIteInfo), 61 },
                {typeof(ConcreteSharedLogic.src.Modules.TradeStateModule), 62 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.EmptyState), 63 },
                {typeof(ConcreteSharedLogic.Modules.MailObject), 64 },
                {typeof(ConcreteSharedLogic.Modules.MailStorageObject), 65 },
                {typeof(SharedLogic.SafeLong), 66 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.MoneyModuleState), 67 },
                {typeof(ConcreteSharedLogic.src.Modules.PlayInventoryInfo), 68 },
                {typeof(ConcreteSharedLogic.Modules.PlayerStats), 69 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.ProVersionState), 70 },
                {typeof(ConcreteSharedLogic.Modules.QuestContainerObj), 71 },
                {typeof(ConcreteSharedLogic.Modules.QuestContainer), 72 },
                {typeof(ConcreteSharedLogic.Modules.RaftTravelPositions), 73 },
                {typeof(ConcreteSharedLogic.Modules.RandomGenIsland), 74 },
                {typeof(ConcreteSharedLogic.Modules.RandomIslands), 75 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationModuleState), 76 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.VersionOneMigrator.WithDurabilitySerializedItem), 77 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.VersionOneMigrator.EquipmentModuleStateOld), 78 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.SkillpointsStateOld), 79 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.EnergyOld), 80 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.MailObjectOld), 81 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.MailStorageObjectOld), 82 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.ShopElement), 83 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.AllShopElements), 84 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.SkillpointsState), 85 },
                {typeof(ConcreteSharedLogic.Modules.SpecialOffer), 86 },
                {typeof(ConcreteSharedLogic.Modules.SpecialOfferObject), 87 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.StatisticElement), 88 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.Statistic), 89 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.StoragesModuleState), 90 },
                {typeof(ConcreteSharedLogic.Modules.TimeStorage), 91 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.TradeIslandModuleState), 92 },
                {typeof(SharedLogic.ConcreteSharedLogic.src.Modules.TutorialState), 93 },
                {typeof(Networking.CmdRegistrationData), 94 },
                {typeof(Networking.CmdRequest), 95 },
                {typeof(Networking.CmdResponse), 96 },
                {typeof(ConcreteSharedLogic.src.SaveDeltaStruct), 97 },
                {typeof(SharedLogic.Core.CommandData), 98 },
                {typeof(SharedLogic.Core.SaveData), 99 },
            };
        }

        // If type is concrete type, use type-formatter map
        internal static object GetFormatter(Type t)
        {
            // Receives the switch number when t is registered; it is left unused otherwise.
            int key;
            // Looks up the exact type only. A constructed generic such as List<long>, an open
            // generic such as List<>, or a type like byte[] or string with no entry all miss here.
            if (!lookup.TryGetValue(t, out key))
            {
                // Null means this table has no formatter for t; nothing is thrown. For example,
                // GetFormatter(typeof(byte[])) returns null even though CryptoDataFormatter needs
                // a byte[] formatter from its resolver.
                return null;
            }

            // Every case constructs a fresh instance, and this method keeps no cache, so two calls
            // for the same type return different objects. Trace: typeof(Networking.ResponseStatus)
            // finds 31 in lookup, and case 31 returns a new ResponseStatusFormatter.
            switch (key)
            {
                // Cases 0 to 25 close the library's generic collection formatters over the
                // element, key or value types. These handle the container framing and obtain their
                // element formatters from the resolver while running, which is why element types
                // such as GameItemsStack also have their own entries (34).
                case 0: return new MessagePack.Formatters.ListFormatter<SharedLogic.ConcreteSharedLogic.Items.GameItemsStack>();
                // An array entry keys on the array type, not on its element type, so
                // BuildContainer[] (1) and BuildContainer (37) are separate entries. Both are
                // needed when a member is typed as the array.
                case 1: return new MessagePack.Formatters.ArrayFormatter<ConcreteSharedLogic.Modules.BuildContainer>();
                case 2: return new MessagePack.Formatters.ListFormatter<SharedLogic.ConcreteSharedLogic.src.Modules.RecipeState>();
                // The elements are a primitive, so no game formatter is needed for them; only the
                // List<int> container type is registered.
                case 3: return new MessagePack.Formatters.ListFormatter<int>();
                case 4: return new MessagePack.Formatters.DictionaryFormatter<int, SharedLogic.ConcreteSharedLogic.src.Modules.ConcreteFabriqueState>();
                case 5: return new MessagePack.Formatters.ArrayFormatter<ConcreteSharedLogic.Modules.FurnitureContainer>();
                case 6: return new MessagePack.Formatters.ListFormatter<ConcreteSharedLogic.Modules.Region>();
                case 7: return new MessagePack.Formatters.ArrayFormatter<SharedLogic.ConcreteSharedLogic.src.Modules.IslandObject>();
                case 8: return new MessagePack.Formatters.DictionaryFormatter<int, SharedLogic.ConcreteSharedLogic.src.Modules.SphereInfo>();
                // Nested dictionary: the outer value type Dictionary<int, SphereInfo> is itself
                // registered as key 8, and SphereInfo as 58, so every level of the nesting has an
                // entry in this table.
                case 9: return new MessagePack.Formatters.DictionaryFormatter<string, System.Collections.Generic.Dictionary<int, SharedLogic.ConcreteSharedLogic.src.Modules.SphereInfo>>();
                case 10: return new MessagePack.Formatters.DictionaryFormatter<string, long>();
                case 11: return new MessagePack.Formatters.DictionaryFormatter<int, ConcreteSharedLogic.src.Modules.TradeIteInfo>();
                // Same nesting as case 9: the inner Dictionary<int, TradeIteInfo> is key 11, and
                // TradeIteInfo is key 61.
                case 12: return new MessagePack.Formatters.DictionaryFormatter<int, System.Collections.Generic.Dictionary<int, ConcreteSharedLogic.src.Modules.TradeIteInfo>>();
                case 13: return new MessagePack.Formatters.ListFormatter<ConcreteSharedLogic.Modules.MailObject>();
                case 14: return new MessagePack.Formatters.DictionaryFormatter<int, int>();
                case 15: return new MessagePack.Formatters.ListFormatter<ConcreteSharedLogic.Modules.QuestContainerObj>();
                case 16: return new MessagePack.Formatters.DictionaryFormatter<int, ConcreteSharedLogic.Modules.RandomGenIsland>();
                // The dictionary is keyed by an enum. EquipType has its own entry (26), the
                // one-byte EquipTypeFormatter, and the value type WithDurabilitySerializedItem is
                // entry 77.
                case 17: return new MessagePack.Formatters.DictionaryFormatter<SharedLogic.ConcreteSharedLogic.src.Modules.EquipType, SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.VersionOneMigrator.WithDurabilitySerializedItem>();
                case 18: return new MessagePack.Formatters.ListFormatter<SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.MailObjectOld>();
                // ShopElement lists (19) pair with the ShopElement entry (83), and SpecialOffer
                // lists (20) pair with the SpecialOffer entry (86).
                case 19: return new MessagePack.Formatters.ListFormatter<SharedLogic.ConcreteSharedLogic.src.Modules.ShopElement>();
                case 20: return new MessagePack.Formatters.ListFormatter<ConcreteSharedLogic.Modules.SpecialOffer>();
                case 21: return new MessagePack.Formatters.DictionaryFormatter<SharedLogic.ConcreteSharedLogic.src.Modules.ActionType, SharedLogic.ConcreteSharedLogic.src.Modules.StatisticElement>();
                // Entries 21, 22 and 24 also use enum keys, matched by the one-byte formatters at
                // 27, 28 and 29. Changing the numbering of those enums changes how stored
                // dictionary keys read back.
                case 22: return new MessagePack.Formatters.DictionaryFormatter<SharedLogic.ConcreteSharedLogic.src.Modules.TemporaryStats, int>();
                case 23: return new MessagePack.Formatters.DictionaryFormatter<int, ConcreteSharedLogic.src.Items.GameItemStorage>();
                case 24: return new MessagePack.Formatters.DictionaryFormatter<SharedLogic.ConcreteSharedLogic.src.Modules.TutorialStep, short>();
                // The values are raw byte arrays. byte[] has no entry in this table, so that value
                // formatter is not produced by GetFormatter.
                case 25: return new MessagePack.Formatters.DictionaryFormatter<int, byte[]>();
                // Cases 26 to 31 return the stateless one-byte enum formatters from
                // MessagePackUnions.cs. A new enum used in a stored type needs its own formatter
                // there, plus a key here and a matching case.
                case 26: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.EquipTypeFormatter();
                case 27: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.ActionTypeFormatter();
                case 28: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.TemporaryStatsFormatter();
                case 29: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.TutorialStepFormatter();
                case 30: return new MessagePack.Formatters.Networking.CommandsCodesFormatter();
                case 31: return new MessagePack.Formatters.Networking.ResponseStatusFormatter();
                // CryptoDataFormatter writes a three-element positional array and calls the type's
                // OnBeforeSerialize and OnAfterDeserialize hooks. Its Deserialize tolerates arrays
                // that are shorter or longer than three elements.
                case 32: return new MessagePack.Formatters.SharedLogic.CryptoDataFormatter();
                // Cases 33 to 99 each pair one target type with a formatter class named after it
                // in the corresponding Formatters namespace. Moving or renaming such a class means
                // editing its case, and retargeting it also means editing its lookup entry.
                case 33: return new MessagePack.Formatters.SharedLogic.SafeByteFormatter();
                case 34: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.Items.GameItemsStackFormatter();
                case 35: return new MessagePack.Formatters.ConcreteSharedLogic.src.Items.GameItemStorageFormatter();
                case 36: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.BlackMarkModuleStateFormatter();
                case 37: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.BuildContainerFormatter();
                case 38: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.BuildContainersFormatter();
                case 39: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.RecipeStateFormatter();
                case 40: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.ActiveCraftFormatter();
                case 41: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.CraftStateFormatter();
                case 42: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.DebugStateFormatter();
                case 43: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.DropStateFormatter();
                // SafeInt (44), SafeFloat (48) and SafeLong (66) are registered as individual
                // types, like SafeByte (33), so members of those types are handled by these
                // formatters and not as plain numbers.
                case 44: return new MessagePack.Formatters.SharedLogic.SafeIntFormatter();
                case 45: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.EnergyFormatter();
                case 46: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.EquipmentModuleStateFormatter();
                case 47: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.ExampleStateFormatter();
                case 48: return new MessagePack.Formatters.SharedLogic.SafeFloatFormatter();
                case 49: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.ExperienceFormatter();
                case 50: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.ConcreteFabriqueStateFormatter();
                case 51: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.FabriquesStateFormatter();
                case 52: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.SharedVector3Formatter();
                case 53: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.FurnitureContainerFormatter();
                case 54: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.FurnitureContainersFormatter();
                case 55: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.RegionFormatter();
                case 56: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.GlobalMapRegionModuleObjFormatter();
                case 57: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.IslandObjectFormatter();
                case 58: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.SphereInfoFormatter();
                case 59: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.PlayerDieInfoFormatter();
                case 60: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.IslandObjectStateFormatter();
                case 61: return new MessagePack.Formatters.ConcreteSharedLogic.src.Modules.TradeIteInfoFormatter();
                case 62: return new MessagePack.Formatters.ConcreteSharedLogic.src.Modules.TradeStateModuleFormatter();
                case 63: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.EmptyStateFormatter();
                case 64: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.MailObjectFormatter();
                case 65: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.MailStorageObjectFormatter();
                case 66: return new MessagePack.Formatters.SharedLogic.SafeLongFormatter();
                case 67: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.MoneyModuleStateFormatter();
                case 68: return new MessagePack.Formatters.ConcreteSharedLogic.src.Modules.PlayInventoryInfoFormatter();
                case 69: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.PlayerStatsFormatter();
                case 70: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.ProVersionStateFormatter();
                case 71: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.QuestContainerObjFormatter();
                case 72: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.QuestContainerFormatter();
                case 73: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.RaftTravelPositionsFormatter();
                // RandomGenIsland (74) is also the value type of the Dictionary<int,
                // RandomGenIsland> entry (16), and RandomIslands (75) is registered separately.
                case 74: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.RandomGenIslandFormatter();
                case 75: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.RandomIslandsFormatter();
                case 76: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationModuleStateFormatter();
                // A nested type appears in lookup with a dot
                // (VersionOneMigrator.WithDurabilitySerializedItem), but its formatter class joins
                // the names with an underscore
                // (VersionOneMigrator_WithDurabilitySerializedItemFormatter). Case 78 follows the
                // same pattern.
                case 77: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.VersionOneMigrator_WithDurabilitySerializedItemFormatter();
                case 78: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.VersionOneMigrator_EquipmentModuleStateOldFormatter();
                // The Old-suffixed types in SavesMigrationsData (78 to 82) sit beside their
                // current counterparts, such as EnergyOld (80) and Energy (45). This lets both the
                // older and the current layouts be read through this table.
                case 79: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.SkillpointsStateOldFormatter();
                case 80: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.EnergyOldFormatter();
                case 81: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.MailObjectOldFormatter();
                case 82: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData.MailStorageObjectOldFormatter();
                case 83: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.ShopElementFormatter();
                case 84: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.AllShopElementsFormatter();
                case 85: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.SkillpointsStateFormatter();
                case 86: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.SpecialOfferFormatter();
                case 87: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.SpecialOfferObjectFormatter();
                case 88: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.StatisticElementFormatter();
                case 89: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.StatisticFormatter();
                case 90: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.StoragesModuleStateFormatter();
                case 91: return new MessagePack.Formatters.ConcreteSharedLogic.Modules.TimeStorageFormatter();
                case 92: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.TradeIslandModuleStateFormatter();
                case 93: return new MessagePack.Formatters.SharedLogic.ConcreteSharedLogic.src.Modules.TutorialStateFormatter();
                // The networking message types CmdRegistrationData, CmdRequest and CmdResponse
                // share this table with the save-state types, along with the CommandsCodes (30)
                // and ResponseStatus (31) enums.
                case 94: return new MessagePack.Formatters.Networking.CmdRegistrationDataFormatter();
                case 95: return new MessagePack.Formatters.Networking.CmdRequestFormatter();
                case 96: return new MessagePack.Formatters.Networking.CmdResponseFormatter();
                // SaveDeltaStruct, CommandData and SaveData close the numbering. Because the
                // dictionary is keyed by Type, the order of entries matters only in that each
                // number must match its case.
                case 97: return new MessagePack.Formatters.ConcreteSharedLogic.src.SaveDeltaStructFormatter();
                case 98: return new MessagePack.Formatters.SharedLogic.Core.CommandDataFormatter();
                // Key 99 is the highest in use, so a newly added type would take 100 and needs
                // both a lookup entry and a case with that number.
                case 99: return new MessagePack.Formatters.SharedLogic.Core.SaveDataFormatter();
                // Unreachable with the current table, since every lookup value from 0 to 99 has a
                // case. It returns null for any number added to the dictionary without a matching
                // case.
                default: return null;
            }
        }
    }
}
