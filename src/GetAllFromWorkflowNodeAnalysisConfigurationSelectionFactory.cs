using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// This class contains methods to get WorkflowNodeAnalysisConfiguration data using the passed in parameters.
    /// </summary>
    internal sealed class GetAllFromWorkflowNodeAnalysisConfigurationSelectionFactory : ISelectionFactory<NullableIdentity>,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the specific form of the SQL select statement.
        /// </summary>
        /// <param name="db"> that is used to access the database.</param>
        /// <param name="nullableIdentity"> contains the specific data used to construct the select statement.</param>
        /// <returns>ADO.NET command that can be serve as the select statement.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The list-all procedure takes no parameters, so the nullableIdentity argument is
            // ignored and may be null.
            return db.GetStoredProcCommand("GetAllFromWorkflowNodeAnalysisConfiguration");
        }
		
        /// <summary>
		/// Maps the specified database field name to its corresponding business entity property name.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The corresponding business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// With no parameters there is nothing to map, so every name is rejected.
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
    }
}
