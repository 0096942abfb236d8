/*
 * Builds the stored procedure command that fetches one tracking process template master by its ID,
 * and maps that procedure's parameter name back to the entity property for error reports.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <remarks>
    /// Generated on 1/27/2021 3:20:19 PM
    /// </remarks>
    internal sealed class GetTrackingProcessTemplateMasterByTrackingProcessTemplateIDSelectionFactory : ISelectionFactory<int>
        , IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, Int32 TrackingProcessTemplateID)
        {
            DbCommand command = db.GetStoredProcCommand("GetTrackingProcessTemplateMasterByTrackingProcessTemplateID");

            // The parameter name is PascalCase here, and the mapper below must match it exactly.
            db.AddInParameter(command, "TrackingProcessTemplateID", DbType.Int32, TrackingProcessTemplateID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // String switch cases match exactly and case-sensitively. The repository passes
                // the text before the first colon of a validation error message here, so any other
                // name, including the camelCase spelling, throws ArgumentException.
                case "TrackingProcessTemplateID":
                    return "TrackingProcessTemplateID";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

} // End Namespace
