using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Auto-generated Business SelectionFactory

    /// <summary>
    /// Factory providing the command to select ProcessStepTypes.
    /// </summary>
    internal sealed class GetProcessStepTypeByProcessStepTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs a command to select ProcessStepTypes.
        /// </summary>
        /// <param name="db">The DEL Database object.</param>
        /// <param name="processStepTypeID">The database-specific parameter processStepTypeID.</param>
        /// <returns>A command to retrieve one or more ProcessStepType in a DataSet.</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, int processStepTypeID)
        {
            // The ID is sent as given; a value with no matching row is handled by the caller, not
            // here.
            var command = 
                        db.GetStoredProcCommand("GetProcessStepTypeByProcessStepTypeID");

            db.AddInParameter(command, "processStepTypeID", DbType.Int32, processStepTypeID);

            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps database-specific parameter names to the names of 
        /// their related properties in ProcessStepType.
        /// </summary>
        /// <param name="dbParameter">The database-specific parameter name.</param>
        /// <returns>The related name of the property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The returned name keeps the lowercase parameter spelling rather than the property's
            // casing.
            switch (dbParameter)
            {
                case "processStepTypeID":
                    {
                        return "processStepTypeID";
                    }
                default:
                    {
                        // Any other name throws ArgumentException, with the name as its message.
                        throw new ArgumentException(dbParameter);
                    }
            }
        }
        #endregion
    }
    #endregion
}
