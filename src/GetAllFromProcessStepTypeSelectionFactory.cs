using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Auto-generated Business SelectionFactory

    /// <summary>
    /// Factory providing the command to select ProcessStepTypes.
    /// </summary>
    internal sealed class GetAllFromProcessStepTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs a command to select ProcessStepTypes.
        /// </summary>
        /// <param name="db">The DEL Database object.</param>
        /// <param name="nullableIdentity">A NullableIdentity object.</param>
        /// <returns>A command to retrieve one or more ProcessStepType in a DataSet.</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The command takes no parameters, so the NullableIdentity argument is never read.
            var command = 
                        db.GetStoredProcCommand("GetAllFromProcessStepType");

            // The command is returned unexecuted; the caller runs it and reads the rows.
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
            // Every name is rejected because this command has no parameters, so a validation error
            // raised for it surfaces as an ArgumentException.
            throw new ArgumentException(dbParameter);
        }
        #endregion
    }
    #endregion
}
