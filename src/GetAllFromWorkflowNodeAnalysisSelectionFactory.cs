using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the GetAllFromWorkflowNodeAnalysisSelectionFactory class.
    /// </summary>
    internal sealed class GetAllFromWorkflowNodeAnalysisSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// To get ConstructSelectCommand.
        /// </summary>
        /// <param name="db">db parameter.</param>
        /// <param name="nullableIdentity">nullableIdentity parameter.</param>
        /// <returns>DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is ignored because this stored procedure takes no parameters.
            return db.GetStoredProcCommand("GetAllFromWorkflowNodeAnalysis");
        }

        /// <summary>
        /// To Map Db Parameter And Business Entity Propery.
        /// </summary>
        /// <param name="dbParameter">dbParameter parameter.</param>
        /// <returns>String.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There are no parameters, so any name from a validation error is rejected.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
