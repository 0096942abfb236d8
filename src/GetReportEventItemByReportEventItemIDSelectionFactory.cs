using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class GetReportEventItemByReportEventItemIDSelectionFactory provides the select factory implementation
    /// for the ReportEventItemRepository Class.
    /// Generator Version: 2.0
    /// </summary>
    internal sealed class GetReportEventItemByReportEventItemIDSelectionFactory : ISelectionFactory<Int32>,
        IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command used to satisfy a select factory.
        /// </summary>
        /// <param name="db">Enterprise Library Database Object.</param>
        /// <param name="ReportEventItemID">The ID of the ReportEventItem to select.</param>
        /// <returns>Database command that represents the select command.</returns>
        public DbCommand ConstructSelectCommand(Database db, Int32 ReportEventItemID)
        {
            // Builds the lookup by ID. The parameter name is capitalised here, unlike the
            // camelCase names used by the report e-mail factories.
            DbCommand command = db.GetStoredProcCommand("GetReportEventItemByReportEventItemID");

            // The key is always sent; this overload has no null case.
            db.AddInParameter(command, "ReportEventItemID", DbType.Int32, ReportEventItemID);

            return command;
        }

        /// <summary>
        /// Maps a Data Parameter Name to a ReportEventItem entity field name.
        /// </summary>
        /// <param name="parameterName">The name of the parameter to map.</param>
        /// <returns>The ReportEventItem entity field name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string parameterName)
        {
            switch (parameterName)
            {
                // Must match the capitalised parameter name added above, because the match is
                // case-sensitive.
                case "ReportEventItemID":
                    return "ReportEventItemID";
                default:
                    // Any other name throws ArgumentException.
                    throw new ArgumentException(string.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName), parameterName);
            }
        }
    }
}
