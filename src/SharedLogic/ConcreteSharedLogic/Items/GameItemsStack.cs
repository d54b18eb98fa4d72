namespace SharedLogic.ConcreteSharedLogic.Items
{
    /// <summary>A stack of game items.</summary>
    public class GameItemsStack { }
}
