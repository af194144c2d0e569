namespace Ac.Logging
{
    /// <summary>
    /// Kind of a log entry; written as the entry's category.
    /// </summary>
    public enum LogType
    {
        Error
    }
}
