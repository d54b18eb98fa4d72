namespace ConcreteSharedLogic.src.Items
{
    /// <summary>A storage of game items.</summary>
    public class GameItemStorage { }
}
