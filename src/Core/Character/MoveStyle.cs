namespace Core.Character
{
    /// <summary>
    /// How a character moves: walking or running.
    /// </summary>
    public enum MoveStyle
    {
        Walk,
        Run
    }
}
