/*
 * Builds the DeleteWorkCenterDetail stored procedure command from a WorkCenterDetail identifier,
 * and maps that one parameter name back to its property for error reporting.
 * WorkCenterDetailRepository.Remove uses both members.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class WorkCenterDetailDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<long> Members

        public DbCommand ConstructDeleteCommand(Database db, long WorkCenterDetailID)
        {
            var dbCommand = db.GetStoredProcCommand("DeleteWorkCenterDetail");

            // The identifier goes in as Int64 under the name WorkCenterDetailID. That name must
            // match the procedure parameter and the mapper's case exactly.
            db.AddInParameter(dbCommand, "WorkCenterDetailID", DbType.Int64, WorkCenterDetailID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {

                // Only the exact name WorkCenterDetailID maps. The lowercase form used by the
                // insert and update factories would throw here.
                case "WorkCenterDetailID":
                    return "WorkCenterDetailID";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }

}
