using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs command for selecting all from WorkflowStage objects in the database.
    /// </summary>
    internal sealed class GetAllFromWorkflowStageSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs command for selecting all from WorkflowStage objects in the database.
        /// </summary>
        /// <param name="db">Database for executing command</param>
        /// <param name="nullableIdentity">Unused identity</param>
        /// <returns>constructed database command</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity )
        {
            // No parameters are added, so the identity argument is never read and may be null.
            return db.GetStoredProcCommand("GetAllFromWorkflowStage");
        }

        /// <summary>
        /// Maps the name of a DB parameter to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">Name of the DB parameter.</param>
        /// <returns>A business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no cases the switch always throws, since this command has no parameters to map.
            switch(dbParameter)
            {
                
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
