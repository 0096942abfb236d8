/*
 * Builds the DeleteObjectDataHistory stored procedure call that removes one history row by its
 * 64-bit ID. It also maps that single parameter name for the repository's error handling.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ObjectDataHistoryDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        public ObjectDataHistoryDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, long ObjectDataHistoryID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteObjectDataHistory");
            db.AddInParameter(command, "ObjectDataHistoryID", DbType.Int64, ObjectDataHistoryID);

            return command;

        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact, case-sensitive name 'ObjectDataHistoryID' used in the command maps;
            // any other name throws ArgumentException.
            if (dbParameter == "ObjectDataHistoryID")
                return "ObjectDataHistoryID";

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
