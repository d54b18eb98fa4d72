namespace ConcreteSharedLogic.Modules
{
    /// <summary>A building.</summary>
    public class BuildContainer { }

    /// <summary>The buildings.</summary>
    public class BuildContainers { }

    /// <summary>The energy.</summary>
    public class Energy { }

    /// <summary>An example state.</summary>
    public class ExampleState { }

    /// <summary>The experience.</summary>
    public class Experience { }

    /// <summary>A piece of furniture.</summary>
    public class FurnitureContainer { }

    /// <summary>The furniture.</summary>
    public class FurnitureContainers { }

    /// <summary>A region of the global map.</summary>
    public class Region { }

    /// <summary>The regions of the global map.</summary>
    public class GlobalMapRegionModuleObj { }

    /// <summary>A mail.</summary>
    public class MailObject { }

    /// <summary>The mail storage.</summary>
    public class MailStorageObject { }

    /// <summary>The player's stats.</summary>
    public class PlayerStats { }

    /// <summary>A quest.</summary>
    public class QuestContainerObj { }

    /// <summary>The quests.</summary>
    public class QuestContainer { }

    /// <summary>The positions of raft travel.</summary>
    public class RaftTravelPositions { }

    /// <summary>A randomly generated island.</summary>
    public class RandomGenIsland { }

    /// <summary>The randomly generated islands.</summary>
    public class RandomIslands { }

    /// <summary>A special offer.</summary>
    public class SpecialOffer { }

    /// <summary>The special offers.</summary>
    public class SpecialOfferObject { }

    /// <summary>Stored times.</summary>
    public class TimeStorage { }
}
