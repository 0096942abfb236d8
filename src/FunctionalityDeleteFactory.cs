/*
 * Builds the stored procedure command that deletes one functionality row by its integer key, and
 * maps that command's parameter name back for error reporting; the two methods share no state, so
 * one instance can serve many calls.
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
    internal sealed class FunctionalityDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, int functionalityID)
        {
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteFunctionality");
            db.AddInParameter(deleteCommand, "functionalityID", DbType.Int32, functionalityID);
            return deleteCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the single parameter the delete command sends is known; any other name throws
            // ArgumentException with the unknown name as its parameter name.
            switch (dbParameter)
            {
                case "functionalityID": return "functionalityID";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
