using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Raised when an update or delete finds the row changed or removed by someone else.
    /// </summary>
    public class ConcurrencyViolationException : RepositoryException
    {
        /// <summary>
        /// Creates the exception with the given message and the exception that caused it.
        /// </summary>
        public ConcurrencyViolationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
