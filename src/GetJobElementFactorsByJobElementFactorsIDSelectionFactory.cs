/*
 * Builds the command that fetches one job element factors row by its ID, and maps the procedure's
 * parameter name back to a property name for error reporting.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess {
    internal sealed class GetJobElementFactorsByJobElementFactorsIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper {

        public DbCommand ConstructSelectCommand(Database db, int jobElementFactorsID) {
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobElementFactorsByJobElementFactorsID");
            // The ID is sent as a 32-bit integer under the name jobElementFactorsID, the only
            // parameter this command carries.
            db.AddInParameter(dbCommand, "jobElementFactorsID", DbType.Int32, jobElementFactorsID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // The name is returned unchanged, lower-case first letter included; any other name
            // throws ArgumentException with the InvalidParameterName resource as message and the
            // unknown name as parameter name.
            if (dbParameter == "jobElementFactorsID")
                return "jobElementFactorsID";
            else
                throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }
    }
}
