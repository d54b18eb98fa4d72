namespace ConcreteSharedLogic.src
{
    /// <summary>A change to a save.</summary>
    public struct SaveDeltaStruct { }
}
