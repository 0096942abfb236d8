/*
 * Builds the GetFunctionalityToPermissionByFunctionalityToPermissionID command for one link key,
 * which the repository's single-row lookup uses, and maps its one parameter name back for error
 * reporting.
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
    internal sealed class GetFunctionalityToPermissionByIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int functionalityToPermissionID)
        {
            DbCommand updateCommand = db.GetStoredProcCommand("GetFunctionalityToPermissionByFunctionalityToPermissionID");
            // The integer key is the command's only parameter.
            db.AddInParameter(updateCommand, "functionalityToPermissionID", DbType.Int32, functionalityToPermissionID);
            return updateCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only functionalityToPermissionID is known, and it maps to the identical
                // lowercase-initial name; anything else throws ArgumentException.
                case "functionalityToPermissionID": return "functionalityToPermissionID";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
