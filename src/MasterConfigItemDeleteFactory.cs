/*
 * Builds the command that deletes one master config item by its 64-bit ID through the
 * DeleteMasterConfigItem procedure. It also maps that single parameter name back to its property
 * when the procedure reports a validation error.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class MasterConfigItemDeleteFactory : IDeleteFactory<Int64>
    {
        public DbCommand ConstructDeleteCommand(Database db, Int64 MasterConfigItemID)
        {
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteMasterConfigItem");

            // Only the ID is sent. Its exact casing must match the case label in the mapper below.
            db.AddInParameter(deleteCommand, "MasterConfigItemID", DbType.Int64, MasterConfigItemID);

            return deleteCommand;
        }

        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "MasterConfigItemID":
                    return "MasterConfigItemID";

                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
