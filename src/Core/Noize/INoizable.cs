namespace Core.Noize
{
    /// <summary>
    /// Something that hears noise: Listen is called when a noise reaches it.
    /// </summary>
    public interface INoizable
    {
        void Listen();
    }
}
