using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a select command.
    /// </summary>
    internal sealed class GetAllFromBatchTemplateAnalysisSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">Database used to validate Ids (Procs) and retrieve return value(s).</param>
        /// <param name="nullableIdentity">Not used.</param>
        /// <returns>Ready to execute DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // No parameters are added, so the NullableIdentity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromBatchTemplateAnalysis");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Map a DB Parameter to a Business Entity.
        /// </summary>
        /// <param name="dbParameter">DB Parameter.</param>
        /// <returns>String of the same name as the input parameter on the Business Entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This command sends no parameters, so there is no name to map, and every call throws.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
