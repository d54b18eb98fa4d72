namespace ConcreteSharedLogic.src.Modules
{
    /// <summary>A trade item's info.</summary>
    public class TradeIteInfo { }

    /// <summary>The state of the trade module.</summary>
    public class TradeStateModule { }

    /// <summary>The info of the play inventory.</summary>
    public class PlayInventoryInfo { }
}
