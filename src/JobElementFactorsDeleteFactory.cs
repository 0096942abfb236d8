/*
 * Builds the command that deletes one job element factors row by ID, and maps its single parameter
 * name back for errors raised through the repository's Remove.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess {

    internal sealed class JobElementFactorsDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper {

        public DbCommand ConstructDeleteCommand(Database db, int jobElementFactorsID) {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteJobElementFactors");
            // The ID is sent as a 32-bit integer; zero or a negative value is passed on as-is,
            // with no check here.
            db.AddInParameter(dbCommand, "jobElementFactorsID", DbType.Int32, jobElementFactorsID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // Only jobElementFactorsID is accepted and returned unchanged; anything else throws
            // ArgumentException.
            if (dbParameter == "jobElementFactorsID")
                return "jobElementFactorsID";
            else
                throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
