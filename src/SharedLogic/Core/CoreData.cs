namespace SharedLogic.Core
{
    /// <summary>The data of a command.</summary>
    public class CommandData { }

    /// <summary>A save.</summary>
    public class SaveData { }
}
