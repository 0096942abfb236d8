using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Constructs DbCommands for deleting job elements.
    /// </summary>
    internal sealed class DeleteJobElementByJobElementIdsFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper {
        /// <summary>
        /// Builds a database command object for the DeleteJobElementByJobElementIds stored procedure 
        /// in order to delete job elements.
        /// </summary>
        /// <param name="db">database object on which to ExecuteStoredProcedure  </param> .
        /// <param name="jobElementIDs"></param>
        public DbCommand ConstructDeleteCommand(Database db, string jobElementIDs) {
            // The job element IDs travel as one string; how they are split is up to the procedure.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteJobElementByJobElementIds");
            db.AddInParameter(dbCommand, "jobElementIds", DbType.String, jobElementIDs);
            return dbCommand;
        }
        /// <summary>
        /// MapDbParameterToBusinessEntityProperty
        /// </summary>
        /// <param name="dbParameter">the name of the DB Parameter to be mapped to the job element</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // Only jobElementIds is recognised; any other parameter name throws ArgumentException.
            if (dbParameter == "jobElementIds")
                return "jobElementIds";
            else
                throw new ArgumentException(dbParameter);
        }
    }
}
