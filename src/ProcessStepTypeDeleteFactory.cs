using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Auto-generated Business IDeleteFactory

    /// <summary>
    /// Factory providing methods to construct commands used in 
    /// deleting ProcessStepType.
    /// </summary>
    internal sealed class ProcessStepTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        /// <summary>
        /// Constructs a command to delete a ProcessStepType.
        /// </summary>
        /// <param name="db">The DEL Database object.</param>
        /// <param name="processStepTypeID">The processStepTypeID of the ProcessStepType to delete.</param>
        /// <returns>A command to delete a ProcessStepType.</returns>
        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, int processStepTypeID)
        {
            // The ID is sent as given; this code does not check whether the row exists.
            var command = db.GetStoredProcCommand("DeleteProcessStepType");

            db.AddInParameter(command, "processStepTypeID", DbType.Int32, processStepTypeID);

            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps database-specific parameter names to the names 
        /// of their related properties in ProcessStepType.
        /// </summary>
        /// <param name="dbParameter">The database-specific parameter name.</param>
        /// <returns>The related name of the property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This mapper only matters when the delete procedure raises a validation error naming
            // a column.
            switch (dbParameter)
            {
                case "processStepTypeID":
                    {
                        // The returned name is the parameter spelling, not the property name
                        // ProcessStepTypeID.
                        return "processStepTypeID";
                    }
                default:
                    {
                        throw new ArgumentException(dbParameter);
                    }
            }
        }
        #endregion
    }

    #endregion
}
