/*
 * Builds the stored-procedure command that reads every job workflow node analysis configuration
 * row with no filter values, and supplies the parameter-name mapping that the selection interfaces
 * require.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromJobWorkflowNodeAnalysisConfigurationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromJobWorkflowNodeAnalysisConfiguration");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Every call throws ArgumentException naming the given parameter, because the command
        /// carries no parameters that could map to a property.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
