/*
 * Builds the stored procedure command that deletes one functionality-to-permission link by its
 * integer key, plus the name mapper used when that deletion reports a validation error; the
 * repository's Remove uses this one instance for both.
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
    internal sealed class FunctionalityToPermissionDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The key is sent unchanged; this method makes no check that a matching row exists.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int functionalityToPermissionID)
        {
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteFunctionalityToPermission");
            db.AddInParameter(deleteCommand, "functionalityToPermissionID", DbType.Int32, functionalityToPermissionID);
            return deleteCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Recognises only the delete command's one parameter; any other name throws
            // ArgumentException carrying that name.
            switch (dbParameter)
            {
                case "functionalityToPermissionID": return "functionalityToPermissionID";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
