using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Raised for any other database failure; carries the original exception.
    /// </summary>
    public class RepositoryFailureException : RepositoryException
    {
        /// <summary>
        /// Creates the exception from the exception that caused it, taking its message.
        /// </summary>
        public RepositoryFailureException(Exception inner)
            : base(inner.Message, inner)
        {
        }

        /// <summary>
        /// Creates the exception with the given message.
        /// </summary>
        public RepositoryFailureException(string message)
            : base(message)
        {
        }
    }
}
