/*
 * Builds the GetClientByClientIDs stored-procedure command, passing the whole set of client IDs as
 * one string parameter. The procedure decides how that string is split into individual IDs. The
 * mapper turns the parameter name back into a reportable name when the procedure raises a
 * validation error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetClientByClientIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string clientIDs)
        {
            DbCommand command = db.GetStoredProcCommand("GetClientByClientIDs");
            // The string is passed through as given; it is not checked for null, emptiness or
            // format here.
            db.AddInParameter(command, "clientIDs", DbType.String, clientIDs);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only the exact name clientIDs is recognised. Anything else throws
                // ArgumentException.
                case "clientIDs":
                    return "clientIDs";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
