/*
 * Builds the command that runs the GetPartByPartID stored procedure with a single Int32 input
 * named PartID, and maps that parameter name back to the Part property of the same name.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetPartByPartIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int PartID)
        {
            // create command.
            var command = db.GetStoredProcCommand("GetPartByPartID");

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
                    // Any name other than the exact, case-sensitive PartID is rejected, and the
                    // unknown name is passed as the exception's parameter name.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
