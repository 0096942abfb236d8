/*
 * Builds the command for GetSQCActionDetailBySQCActionDetailID, binding the requested ID as a
 * single Int32 input parameter. The mapper turns that parameter's name back into the entity
 * property of the same name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSQCActionDetailBySQCActionDetailIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, Int32 SQCActionDetailID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetSQCActionDetailBySQCActionDetailID");

            // This parameter name must match both the procedure's parameter and the case label in
            // the mapper below. Changing one without the other makes name mapping throw.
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
