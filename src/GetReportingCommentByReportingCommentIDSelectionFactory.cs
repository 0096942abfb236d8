/*
 * Creates the command that calls GetReportingCommentByReportingCommentID with a single Int64 input
 * parameter. It also maps that parameter's name back to the entity property, so an error that
 * names the parameter can be reported against the matching field.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

using System.Resources;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetReportingCommentByReportingCommentIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, long ReportingCommentID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetReportingCommentByReportingCommentID");

            // The name passed here must be the same string that
            // MapDbParameterToBusinessEntityProperty recognises, or errors naming it cannot be
            // mapped.
            db.AddInParameter(cmd, "ReportingCommentID", DbType.Int64, ReportingCommentID);

            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact, case-sensitive name "ReportingCommentID" is recognised. Any other
            // name throws an ArgumentException with the formatted resource message and the name as
            // its parameter.
            switch (dbParameter)
            {
                case "ReportingCommentID":
                    return "ReportingCommentID";
            }
            throw new ArgumentException(
                String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                    dbParameter);
        }

    }
}
