using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Raised when the database rejects a value: names the business entity property at fault and
    /// the database's explanation.
    /// </summary>
    public class RepositoryValidationException : RepositoryException
    {
        /// <summary>
        /// Creates the exception for the given property with the given explanation.
        /// </summary>
        public RepositoryValidationException(string property, string message, Exception inner)
            : base(message, inner)
        {
            PropertyName = property;
        }

        /// <summary>
        /// The business entity property whose value failed validation.
        /// </summary>
        public string PropertyName { get; private set; }
    }
}
