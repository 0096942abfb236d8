using System;

namespace BraveNor.LIMS.DAL.DataAccess.Generic
{
    /// <summary>
    /// Checks of method arguments.
    /// </summary>
    internal static class ArgumentValidation
    {
        /// <summary>
        /// Throws when the string argument is null or empty.
        /// </summary>
        /// <param name="parameter">The argument value.</param>
        /// <param name="parameterName">The name of the argument.</param>
        public static void CheckParameter(string parameter, string parameterName)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(parameterName);
            }
            if (parameter.Length == 0)
            {
                throw new ArgumentException(GenericResources.DefaultMessage, parameterName);
            }
        }
    }
}
