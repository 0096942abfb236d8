/*
 * Creates the command for the stored procedure that fetches one work-center job tracking row by
 * its 64-bit key. It also maps that procedure's single parameter name back to the entity property,
 * so a validation error raised by the procedure can be reported against WorkCenterJobTrackingID.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetWorkCenterJobTrackingByWorkCenterJobTrackingIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory implementation

        public DbCommand ConstructSelectCommand(
            Database db,
            Int64 WorkCenterJobTrackingID)
        {
            DbCommand command = db.GetStoredProcCommand("GetWorkCenterJobTrackingByWorkCenterJobTrackingID");

            // The parameter name must equal the procedure's declared parameter. The value can
            // never be null because it is a plain Int64.
            db.AddInParameter(command, "WorkCenterJobTrackingID", DbType.Int64, WorkCenterJobTrackingID);

            return command;
        }

        #endregion

        #region IBusinessEntityNameMapper implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "WorkCenterJobTrackingID":
                    return "WorkCenterJobTrackingID";


                // Any name other than the one parameter throws ArgumentException, passing the
                // unknown name as the exception's parameter name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
