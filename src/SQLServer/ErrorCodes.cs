namespace BraveNor.LIMS.DAL.DataAccess.SQLServer
{
    /// <summary>
    /// Contains exception codes used by DAL.
    /// </summary>
    internal static class ErrorCodes
    {
        /// <summary>
        /// The validation error code, used when there is business validation error
        /// in the DB. An exception is thrown containing this code.
        /// </summary>
        public const byte ValidationError = 1;

        /// <summary>
        /// The concurrency violation error code, used when performing update and delete operations
        /// that use optimistic concurrency. An exception is thrown containing this code.
        /// </summary>
        public const byte ConcurrencyViolationError = 2;

        /// <summary>
        /// The unhandled DB exception code, used when there are any unhandled errors from the SQL Server
        /// </summary>
        public const int SqlUserRaisedError = 50000;
    }
}
