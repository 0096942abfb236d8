using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents a factory that can construct an instance of Command class that can be used
    /// to delete an ProcessStep.
    /// </summary>
    internal sealed class ProcessStepDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a command that can be used to delete the ProcessStep from the database.
        /// </summary>
        /// <param name="db">The database where to insert the ProcessStep to. This will be automatically supplied.</param>
        /// <param name="processStepID">The ProcessStepID of the ProcessStep to be deleted.</param>
        /// <returns>
        /// A command that can be used to delete the ProcessStep from the database.
        /// </returns>
        public DbCommand ConstructDeleteCommand(Database db, Int32 processStepID)
        {
            // The procedure name and parameter name must match the DeleteProcessStep procedure
            // exactly.
            DbCommand cmd = db.GetStoredProcCommand("DeleteProcessStep");
            db.AddInParameter(cmd, "processStepID", DbType.Int32, processStepID);

            return cmd;
        }

        /// <summary>
        /// Maps a specified database parameter name to the corresponding business entity property.
        /// </summary>
        /// <param name="dbParameter">The database parameter to map.</param>
        /// <returns>
        /// The name of the business entity property corresponding to the specified database parameter.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Used only to translate the parameter name in a validation error raised by the delete
            // procedure.
            switch (dbParameter)
            {
		        case "processStepID":
			        // Returns the name unchanged in camel case rather than the property name
			        // ProcessStepID.
			        return "processStepID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
