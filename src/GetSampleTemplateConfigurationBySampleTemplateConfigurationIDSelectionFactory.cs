/*
 * Builds the stored-procedure command that fetches one SampleTemplateConfiguration by its 64-bit
 * ID, and maps that procedure's single parameter name back to the entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleTemplateConfigurationBySampleTemplateConfigurationIDSelectionFactory : ISelectionFactory<Int64>
    {
        #region ISelectionFactory<Int64> Members

        public DbCommand ConstructSelectCommand(Database db, Int64 SampleTemplateConfigurationID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetSampleTemplateConfigurationBySampleTemplateConfigurationID");
            // The ID goes in as DbType.Int64 under the name SampleTemplateConfigurationID, the
            // same string the mapper below accepts.
            db.AddInParameter(cmd, "SampleTemplateConfigurationID", DbType.Int64, SampleTemplateConfigurationID);
            // The command is returned unexecuted, and running it is left to the caller.
            return cmd;
         }

         #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact, case-sensitive name SampleTemplateConfigurationID maps. Any other
            // name raises an ArgumentException naming it.
            switch (dbParameter)
            {
                case "SampleTemplateConfigurationID":
                    return "SampleTemplateConfigurationID";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }
}
