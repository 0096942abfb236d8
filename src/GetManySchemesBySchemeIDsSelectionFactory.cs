/*
 * Builds the command that fetches schemes for a set of IDs sent as a single string, and maps that
 * single parameter name back to a property name so database validation errors can name the
 * property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Scheme Get Many Schemes By Scheme IDs SelectionFactory
    /// </summary>
    internal sealed class GetManySchemesBySchemeIDsSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
	{
        #region ISelectionFactory<String> Members

        /// <summary>
        /// schemeIds is sent unchanged; no splitting, trimming or validation happens here, so its
        /// format is whatever the stored procedure parses.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, String schemeIds)
        {
            DbCommand command = db.GetStoredProcCommand("GetManySchemesBySchemeIDs");

            db.AddInParameter(command, "schemeIDs", DbType.String, schemeIds);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                // "schemeIDs" is the only accepted name, matching the one parameter added above;
                // any other name reaches the default and throws.
                case "schemeIDs": return "SchemeIDs";
				
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
