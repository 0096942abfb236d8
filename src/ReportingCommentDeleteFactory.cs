/*
 * Builds the DeleteReportingComment command for one comment ID, passed as an Int64 input
 * parameter. It also maps that parameter's name back to the entity's ReportingCommentID property,
 * so errors raised for it can be reported against that field.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class ReportingCommentDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, long ReportingCommentID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteReportingComment");

            db.AddInParameter(cmd, "ReportingCommentID", DbType.Int64, ReportingCommentID);

            return cmd;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so only "ReportingCommentID" is accepted. Any
        /// other name throws an ArgumentException with the formatted resource message and that name
        /// as the parameter.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "ReportingCommentID":
                    return "ReportingCommentID";
            }
            throw new ArgumentException(
                String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                    dbParameter);
        }

    }
}
