namespace Networking
{
    /// <summary>The code of a network command, sent as one byte.</summary>
    public enum CommandsCodes { }

    /// <summary>The status of a response, sent as one byte.</summary>
    public enum ResponseStatus { }

    /// <summary>The data of a registration.</summary>
    public class CmdRegistrationData { }

    /// <summary>A command request.</summary>
    public class CmdRequest { }

    /// <summary>A command response.</summary>
    public class CmdResponse { }
}
