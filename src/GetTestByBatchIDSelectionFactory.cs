using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a select command using <paramref name="batchId"/>.
    /// </summary>
    internal sealed class GetTestByBatchIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {


        /// <summary>
        /// Files a select command using <paramref name="batchId"/>.
        /// </summary>
        /// <param name="db">An instance of the <see cref="T:Microsoft.Practices.EnterpriseLibrary.Data.Database"/> class to use to fill the command.</param>
        /// <param name="batchId">An instance of the <see cref="T:System.Int64"/> class to use as the parameter value.</param>
        /// <returns>An instance of the <see cref="T:System.Data.Common.DbCommand"/> class that represents the select command.</returns>
        public DbCommand ConstructSelectCommand(Database db, long batchId)
        {
            // The procedure is named GetTestsByBatchID, which differs from the class name. Look up
            // the stored procedure by this string, not by the class.
            DbCommand result = db.GetStoredProcCommand("GetTestsByBatchID");
            // The batch ID is sent as Int64, with no "@" prefix in the name. Zero and negative
            // values are passed through without checks, and the procedure decides what they match.
            db.AddInParameter(result, "batchID", System.Data.DbType.Int64, batchId);
            return result;
        }

        /// <summary>
        /// Maps a database parameter name to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">The name of the database parameter to be mapped.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The case-sensitive match maps "batchID" to "BatchID". Any other name falls through
            // to the exception.
            if (true) {
            switch (dbParameter) {
                case "batchID":
                    return "BatchID";
                default:
                    break;
            }
            }
            // Unmatched names throw ArgumentException carrying the rejected name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
