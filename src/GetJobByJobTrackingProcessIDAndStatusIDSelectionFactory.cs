/*
 * Turns a GetJobByJobTrackingProcessIDAndStatusIDIdentity into a stored-procedure command for
 * GetJobByJobTrackingProcessIDAndStatusID. It also names the property reported for each procedure
 * parameter. ConstructSelectCommand copies each identity property into a named input parameter,
 * and MapDbParameterToBusinessEntityProperty translates those parameter names back. The class has
 * no fields.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;

using System;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobByJobTrackingProcessIDAndStatusIDSelectionFactory
        : ISelectionFactory<GetJobByJobTrackingProcessIDAndStatusIDIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Matches names exactly and case-sensitively. "StatusID", or any name not listed, throws
        /// an ArgumentException that carries that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "statusID":
                    return "StatusID";
                case "trackingProcessID":
                    return "TrackingProcessID";
                case "analysisLocationID":
                    return "AnalysisLocationID";
                case "digestCode":
                    return "DigestCode";
                case "analysisCode":
                    return "AnalysisCode";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }

        public DbCommand ConstructSelectCommand(Database db, GetJobByJobTrackingProcessIDAndStatusIDIdentity domainObject)
        {
            // Builds the command without running it. Executing it is left to the caller.
            DbCommand command = db.GetStoredProcCommand("GetJobByJobTrackingProcessIDAndStatusID");
            db.AddInParameter(command, "trackingProcessID", System.Data.DbType.Int32, domainObject.JobTrackingProcessID);
            db.AddInParameter(command, "statusID", System.Data.DbType.Int32, domainObject.StatusID);
            db.AddInParameter(command, "analysisLocationID", System.Data.DbType.Int32, domainObject.AnalysisLocationID);
            db.AddInParameter(command, "digestCode", System.Data.DbType.Int32, domainObject.DigestCode);
            db.AddInParameter(command, "analysisCode", System.Data.DbType.Int32, domainObject.AnalysisCode);
            // CurrentPage and PageSize may be null, and they are passed on unchanged.
            db.AddInParameter(command, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            return command;
        }
    }
}
