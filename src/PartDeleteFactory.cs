/*
 * Builds the command that runs the DeletePart stored procedure for one part, identified by a
 * single Int32 input named PartID, and maps that parameter name back to the Part property. This
 * class only prepares the command; the caller runs it.
 */
using System;
using System.Globalization;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class PartDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructDeleteCommand(Database db, int PartID)
        {
            // create command.
            var command = db.GetStoredProcCommand("DeletePart");

            // Add the parameters.
            db.AddInParameter(command, "PartID", System.Data.DbType.Int32, PartID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "PartID":
                    return "PartID";
                default:
                    // Only the exact name PartID is accepted, and any other name throws.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
