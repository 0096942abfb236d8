/*
 * Builds the stored-procedure command that selects client report definitions by a single integer
 * key and maps its one parameter name back, throwing ArgumentException for any other name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetClientReportDefinitionByClientReportDefinitionIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int clientReportDefinitionID)
        {
            DbCommand storedProcCommand = db.GetStoredProcCommand("GetClientReportDefinitionByClientReportDefinitionID");
            db.AddInParameter(storedProcCommand, "clientReportDefinitionID", DbType.Int32, clientReportDefinitionID);
            return storedProcCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "clientReportDefinitionID")
            {
                // The accepted name is returned as given, in camelCase, rather than as a
                // PascalCase property name.
                return "clientReportDefinitionID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
        }
    }
}
