/*
 * Builds the GetFunctionalityToPermissionByFunctionalityID command for one functionality key,
 * which the repository's lookup by function ID uses, and maps its single parameter name back for
 * error reporting.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetFunctionalityToPermissionByFunctionIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int functionID)
        {
            DbCommand updateCommand = db.GetStoredProcCommand("GetFunctionalityToPermissionByFunctionalityID");
            // The argument named functionID is sent as the functionalityID parameter.
            db.AddInParameter(updateCommand, "functionalityID", DbType.Int32, functionID);
            return updateCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps functionalityID to FunctionalityID; any other name throws ArgumentException.
            switch (dbParameter)
            {
                case "functionalityID": return "FunctionalityID";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
