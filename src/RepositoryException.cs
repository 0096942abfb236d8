using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Base of the exceptions a repository raises when a database operation fails.
    /// </summary>
    public class RepositoryException : Exception
    {
        /// <summary>
        /// Creates the exception with the given message.
        /// </summary>
        public RepositoryException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates the exception with the given message and the exception that caused it.
        /// </summary>
        public RepositoryException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
