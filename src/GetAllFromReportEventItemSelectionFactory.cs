using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class GetAllFromReportEventItemSelectionFactory provides the select factory implementation
    /// for the ReportEventItemRepository Class.
    /// Generator Version: 2.0
    /// </summary>
    internal sealed class GetAllFromReportEventItemSelectionFactory : ISelectionFactory<NullableIdentity>,
        IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command used to satisfy a select factory.
        /// </summary>
        /// <param name="db">Enterprise Library Database Object.</param>
        /// <param name="nullableIdentity">The empty identity; the query takes no parameters.</param>
        /// <returns>Database command that represents the select command.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // No parameters are added because the procedure takes none, so the identity argument
            // is ignored.
            return db.GetStoredProcCommand("GetAllFromReportEventItem");
            
        }

        /// <summary>
        /// Maps a Data Parameter Name to a ReportEventItem entity field name.
        /// </summary>
        /// <param name="parameterName">The name of the parameter to map.</param>
        /// <returns>The ReportEventItem entity field name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string parameterName)
        {
            // Every name is rejected because this command has no parameters to map, which means
            // any validation error mapped through here becomes ArgumentException.
            throw new ArgumentException(string.Format(
                    CultureInfo.CurrentCulture,
                    GenericResources.InvalidParameterName), parameterName);
        }
    }
}
