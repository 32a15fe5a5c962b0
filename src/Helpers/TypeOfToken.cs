namespace Sellera.Helpers
{
    /// <summary>
    /// The part of a time value a field holds.
    /// </summary>
    public enum TypeOfToken
    {
        Hours,
        Minutes,
        Seconds,
        MicroSeconds
    }
}
