namespace SharedLogic
{
    /// <summary>A saved byte value.</summary>
    public class SafeByte { }

    /// <summary>A saved int value.</summary>
    public class SafeInt { }

    /// <summary>A saved float value.</summary>
    public class SafeFloat { }

    /// <summary>A saved long value.</summary>
    public class SafeLong { }
}
