/*
 * Builds the stored procedure command that looks up one tracking detail by its identifier. It also
 * maps that single parameter name back to its property for error reporting.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetWorkCenterJobTrackingDetailByWorkCenterJobTrackingDetailIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        /// <summary>
        /// The key travels as an Int64 parameter named WorkCenterJobTrackingDetailID. That name
        /// must match both the procedure's parameter and the mapper's case.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, long WorkCenterJobTrackingDetailID)
        {
            var dbCommand = db.GetStoredProcCommand("GetWorkCenterJobTrackingDetailByWorkCenterJobTrackingDetailID");

            db.AddInParameter(dbCommand, "WorkCenterJobTrackingDetailID", DbType.Int64, WorkCenterJobTrackingDetailID);

            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {

                // Only the exact, case-sensitive name WorkCenterJobTrackingDetailID maps. Any
                // other string throws ArgumentException naming it.
                case "WorkCenterJobTrackingDetailID":
                    return "WorkCenterJobTrackingDetailID";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }

}
