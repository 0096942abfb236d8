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
    /// Constructs a select command using <paramref name="jobIDs"/>.
    /// </summary>
    internal sealed class GetManyTestsByManyJobIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {


        /// <summary>
        /// Files a select command using <paramref name="jobIDs"/>.
        /// </summary>
        /// <param name="db">An instance of the <see cref="T:Microsoft.Practices.EnterpriseLibrary.Data.Database"/> class to use to fill the command.</param>
        /// <param name="jobIDs">An instance of the <see cref="T:System.String"/> class to use as the parameter value.</param>
        /// <returns>An instance of the <see cref="T:System.Data.Common.DbCommand"/> class that represents the select command.</returns>
        public DbCommand ConstructSelectCommand(Database db, string jobIDs)
        {
            // The procedure is GetManyTestsByJobIDs, which differs from the class name's
            // "ManyJobIDs". The name string must match the database exactly.
            DbCommand result = db.GetStoredProcCommand("GetManyTestsByJobIDs");
            // All job IDs travel as one string, so their separator and format are fixed by the
            // procedure. A null value is passed on as it is.
            db.AddInParameter(result, "jobIDs", System.Data.DbType.String, jobIDs);
            return result;
        }

        /// <summary>
        /// Maps a database parameter name to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">The name of the database parameter to be mapped.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // "jobIDs" maps to itself without changing case. The match is case-sensitive, and any
            // other name throws below.
            if (true) {
            switch (dbParameter) {
                case "jobIDs":
                    return "jobIDs";
                default:
                    break;
            }
            }
            // Unmatched names throw ArgumentException carrying the rejected name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
