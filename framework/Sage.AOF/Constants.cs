namespace Sage.AOF
{
    /// <summary>
    /// Names shared by the framework's callers.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The exception handler for data access: a record changed by another user.
        /// </summary>
        public const string DataAccessExceptionHandler = "DataAccessExceptionHandler";
    }
}
