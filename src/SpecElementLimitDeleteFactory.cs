/*
 * Builds the command for the DeleteSpecElementLimit stored procedure from a single row ID and maps
 * its one parameter name to the entity property for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a DeleteCommand for a SpecElementLimit
    /// </summary>
    internal sealed class SpecElementLimitDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory Members
        /// <summary>
        /// The ID is sent as given, with no range check here, so the result for an unknown ID is
        /// decided by the procedure.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, Int32 SpecElementLimitID)
        {
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteSpecElementLimit");
            db.AddInParameter(deleteCommand, "SpecElementLimitID", DbType.Int32, SpecElementLimitID);

            return deleteCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This parameter name starts with a capital, so only the exact string
            // SpecElementLimitID maps and specElementLimitID throws.
            if (dbParameter == "SpecElementLimitID")
				return "SpecElementLimitID";

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
