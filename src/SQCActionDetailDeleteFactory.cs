/*
 * Builds the DeleteSQCActionDetail command for one record identified by its SQCActionDetailID, and
 * maps that single parameter name back to the property of the same name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SQCActionDetailDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory Members

        public DbCommand ConstructDeleteCommand(Database db, Int32 SQCActionDetailID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteSQCActionDetail");

            // The ID is always bound as an Int32 input. Nothing here checks that it names an
            // existing row, so an unknown ID is left for the procedure to handle.
            db.AddInParameter(cmd, "SQCActionDetailID", DbType.Int32, SQCActionDetailID);

            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "SQCActionDetailID":
                    return "SQCActionDetailID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
