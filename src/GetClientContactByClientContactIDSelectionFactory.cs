/*
 * Builds the command that fetches one client contact by key, and names its single parameter for
 * error mapping. The int passed to ConstructSelectCommand becomes the procedure's only input
 * parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class GetClientContactByClientContactIDSelectionFactory: ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public GetClientContactByClientContactIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, int clientContactID)
        {
            DbCommand command = db.GetStoredProcCommand("GetClientContactByClientContactID");

            // No range check is made, so zero or negative keys are sent as given.
            db.AddInParameter(command, "clientContactID", DbType.Int32, clientContactID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive, and the matched name is returned unchanged. Any
            // other name throws ArgumentException with that name as ParamName.
            if (dbParameter == "clientContactID")
            {
                return "clientContactID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
