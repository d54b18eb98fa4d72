namespace SharedLogic.ConcreteSharedLogic.src.Modules
{
    /// <summary>A type of equipment, saved as one byte.</summary>
    public enum EquipType { }

    /// <summary>A counted player action, saved as one byte.</summary>
    public enum ActionType { }

    /// <summary>A temporary stat, saved as one byte.</summary>
    public enum TemporaryStats { }

    /// <summary>A tutorial step, saved as one byte.</summary>
    public enum TutorialStep { }

    /// <summary>The state of the black market module.</summary>
    public class BlackMarkModuleState { }

    /// <summary>The state of a recipe.</summary>
    public class RecipeState { }

    /// <summary>A craft in progress.</summary>
    public class ActiveCraft { }

    /// <summary>The state of crafting.</summary>
    public class CraftState { }

    /// <summary>The debug state.</summary>
    public class DebugState { }

    /// <summary>The state of drops.</summary>
    public class DropState { }

    /// <summary>The state of the equipment module.</summary>
    public class EquipmentModuleState { }

    /// <summary>The state of one fabrique.</summary>
    public class ConcreteFabriqueState { }

    /// <summary>The state of the fabriques.</summary>
    public class FabriquesState { }

    /// <summary>A position in shared data.</summary>
    public class SharedVector3 { }

    /// <summary>An object on an island.</summary>
    public class IslandObject { }

    /// <summary>The info of a sphere.</summary>
    public class SphereInfo { }

    /// <summary>The info of a player's death.</summary>
    public class PlayerDieInfo { }

    /// <summary>The state of an island object.</summary>
    public class IslandObjectState { }

    /// <summary>A state with no data.</summary>
    public class EmptyState { }

    /// <summary>The state of the money module.</summary>
    public class MoneyModuleState { }

    /// <summary>The state of the pro version.</summary>
    public class ProVersionState { }

    /// <summary>The state of save migrations.</summary>
    public class SavesMigrationModuleState { }

    /// <summary>An element of the shop.</summary>
    public class ShopElement { }

    /// <summary>All elements of the shop.</summary>
    public class AllShopElements { }

    /// <summary>The state of skill points.</summary>
    public class SkillpointsState { }

    /// <summary>An element of the statistics.</summary>
    public class StatisticElement { }

    /// <summary>The statistics.</summary>
    public class Statistic { }

    /// <summary>The state of the storages module.</summary>
    public class StoragesModuleState { }

    /// <summary>The state of the trade island module.</summary>
    public class TradeIslandModuleState { }

    /// <summary>The state of the tutorial.</summary>
    public class TutorialState { }
}
