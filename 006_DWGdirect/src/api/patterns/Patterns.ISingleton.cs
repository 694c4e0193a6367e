namespace CADConnect.Patterns
{
    /// <summary>
    /// This interface marks a class that has a single instance (see Singleton).
    /// </summary>
    public interface ISingleton<T> where T : class
    {
    }
}
