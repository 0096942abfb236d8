using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Auto-generated Business SelectionFactory

    /// <summary>
    /// Factory providing the command to select ProcessSteps.
    /// </summary>
    internal sealed class GetAllFromProcessStepSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs a command to select ProcessSteps.
        /// </summary>
        /// <param name="db">The DEL Database object.</param>
        /// <param name="nullableIdentity">A NullableIdentity object.</param>
        /// <returns>A command to retrieve one or more ProcessStep in a DataSet.</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // No parameters are added, so the identity argument is unused.
            return db.GetStoredProcCommand("GetAllFromProcessStep");
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps database-specific parameter names to the names of 
        /// their related properties in ProcessStep.
        /// </summary>
        /// <param name="dbParameter">The database-specific parameter name.</param>
        /// <returns>The related name of the property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every name throws, so any validation error from this procedure surfaces as an
            // ArgumentException.
            throw new ArgumentException(dbParameter);
        }
        #endregion
    }
    #endregion
}
