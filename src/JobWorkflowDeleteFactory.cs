using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory used for deleting a specified change
    /// </summary>
    internal sealed class JobWorkflowDeleteFactory:
        IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Standard constructor for the <see cref="JobWorkflowDeleteFactory" /> class.
        /// </summary>
        public JobWorkflowDeleteFactory()
        {}
        /// <summary>
        /// Deletes one workflow entry by its key. Errors raised by the procedure are handled by the
        /// repository, not here.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int JobWorkflowID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteJobWorkflow");
     		db.AddInParameter(command, "JobWorkflowID", System.Data.DbType.Int32, JobWorkflowID);
            return command;
        }
        /// <summary>
        /// Transpose from a parameter of the SP to a property of the business
        /// entity.
        /// </summary>
        /// <remarks>
        /// Requirement: BR-1851
        /// </remarks>
        /// <param name="dbParameter">Name of the database parameter to convert.</param>
        /// <returns>
        /// The name of the business entity property that corresponds to the given
        /// parameter.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Thrown when the parameter name that is passed in is invalid. Typically this
        /// is a result of some execution setup error.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This is the only parameter this factory sends, so it is the only name a validation
            // error from the delete procedure can be mapped to.
            if (dbParameter == "JobWorkflowID")
            {
                return "JobWorkflowID";
            }
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture,
                GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
