namespace SharedLogic.ConcreteSharedLogic.src.Modules.SavesMigrationsData
{
    /// <summary>Holds the old data types of the first save version.</summary>
    public static class VersionOneMigrator
    {
        /// <summary>An old saved item with durability.</summary>
        public class WithDurabilitySerializedItem { }

        /// <summary>The old equipment module state.</summary>
        public class EquipmentModuleStateOld { }
    }

    /// <summary>The old skill points state.</summary>
    public class SkillpointsStateOld { }

    /// <summary>The old energy.</summary>
    public class EnergyOld { }

    /// <summary>An old mail object.</summary>
    public class MailObjectOld { }

    /// <summary>The old mail storage.</summary>
    public class MailStorageObjectOld { }
}
