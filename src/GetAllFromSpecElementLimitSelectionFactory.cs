using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the GetAllFromSpecElementLimit implementation of ISelectionFactory.
    /// </summary>
    internal sealed class GetAllFromSpecElementLimitSelectionFactory : ISelectionFactory<NullableIdentity>,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Construct the GetAllFromSpecElementLimit using the GetAllFromSpecElementLimit stored procedure and any available parameters from nullableIdentity.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="nullableIdentity">The NullableIdentity containing the GetAllFromSpecElementLimit used in the select.</param>
        /// <returns>A constructed GetAllFromSpecElementLimit DbCommand object using the GetAllFromSpecElementLimit stored procedure and any available parameters.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // This procedure takes no parameters, so the nullableIdentity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromSpecElementLimit");

        }

        /// <summary>
        /// No parameter is ever sent, so any name coming back from a database error is rejected
        /// here with ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
           throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
