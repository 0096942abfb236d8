/*
 * Turns a GetTestSearchIdentity into a stored-procedure command ready to execute, and maps the
 * procedure's parameter names back to property names. ConstructSelectCommand asks the Enterprise
 * Library Database for a GetTestSearch command. It then adds one explicitly typed input parameter
 * per identity property, in a fixed sequence, and returns the command unexecuted.
 * MapDbParameterToBusinessEntityProperty is a case-sensitive lookup from camel-case parameter
 * names to PascalCase property names, throwing ArgumentException for any name it does not list.
 * The class keeps no state.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Factory class that defines the db commands and input parameters 
    /// needed to invoke the GetTestSearch stored proc.
    /// </summary>
    internal sealed class GetTestSearchSelectionFactory :
          ISelectionFactory<GetTestSearchIdentity>,
          IDbToBusinessEntityNameMapper {

        #region ISelectionFactory Members

        /// <summary>
        /// This method defines the params required by the Stored Proc
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetTestSearchIdentity domainObject) {
            // The command comes from the Database passed in, so its parameter objects are created
            // through that database's provider.
            DbCommand command = db.GetStoredProcCommand("GetTestSearch");

            // Parameter names here must match the stored procedure's own parameter names. Each
            // nullable property is boxed, so an unset TestID reaches AddInParameter as a null
            // reference rather than 0.
            db.AddInParameter(command, "testID", DbType.Int64, domainObject.TestID);
            // Each call pairs a name with an explicit DbType, so the parameter type is not
            // inferred from the value. This also holds when the value is null.
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(command, "sampleID", DbType.Int64, domainObject.SampleID);
            db.AddInParameter(command, "suiteID", DbType.Int32, domainObject.SuiteID);
            // suiteReplicateCount is declared as DbType.Int16 while the identity holds an int?.
            // This matches the GetInt16 read of the same column in the result factories.
            db.AddInParameter(command, "suiteReplicateCount", DbType.Int16, domainObject.SuiteReplicateCount);
            db.AddInParameter(command, "statusID", DbType.Int32, domainObject.StatusID);
            db.AddInParameter(command, "sequenceNo", DbType.Int32, domainObject.SequenceNo);
            // Dates are declared as DbType.DateTime. A null DateStarted is added the same way as a
            // real date, leaving the procedure to handle the missing value.
            db.AddInParameter(command, "dateStarted", DbType.DateTime, domainObject.DateStarted);
            db.AddInParameter(command, "startedBy", DbType.String, domainObject.StartedBy);
            db.AddInParameter(command, "dateFinished", DbType.DateTime, domainObject.DateFinished);
            db.AddInParameter(command, "finishedBy", DbType.String, domainObject.FinishedBy);
            db.AddInParameter(command, "dateApproved", DbType.DateTime, domainObject.DateApproved);
            db.AddInParameter(command, "approvedBy", DbType.String, domainObject.ApprovedBy);
            db.AddInParameter(command, "reportedOn", DbType.DateTime, domainObject.ReportedOn);
            db.AddInParameter(command, "reportedBy", DbType.String, domainObject.ReportedBy);
            db.AddInParameter(command, "reportedName", DbType.String, domainObject.ReportedName);
            db.AddInParameter(command, "invoicedOn", DbType.DateTime, domainObject.InvoicedOn);
            db.AddInParameter(command, "invoicedBy", DbType.String, domainObject.InvoicedBy);
            db.AddInParameter(command, "cancelledOn", DbType.DateTime, domainObject.CancelledOn);
            db.AddInParameter(command, "cancelledBy", DbType.String, domainObject.CancelledBy);
            db.AddInParameter(command, "flag", DbType.Int32, domainObject.Flag);
            db.AddInParameter(command, "analysisLocationID", DbType.Int32, domainObject.AnalysisLocationID);
            db.AddInParameter(command, "pendingSignOffBy", DbType.String, domainObject.PendingSignOffBy);
            db.AddInParameter(command, "pendingSignOffOn", DbType.DateTime, domainObject.PendingSignOffOn);
            db.AddInParameter(command, "assignedSupervisor", DbType.String, domainObject.AssignedSupervisor);
            db.AddInParameter(command, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(command, "createdOn", DbType.DateTime, domainObject.CreatedOn);
            db.AddInParameter(command, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
            db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
            db.AddInParameter(command, "testRunBy", DbType.String, domainObject.TestRunBy);
            db.AddInParameter(command, "standardRevNo", DbType.String, domainObject.StandardRevNo);
            db.AddInParameter(command, "preFormedHeaderID", DbType.Int32, domainObject.PreFormedHeaderID);
            // Paging and sorting travel as ordinary input parameters next to the filters, so the
            // procedure receives currentPage, pageSize and sortBy exactly as the caller set them.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(command, "analysisCode", DbType.String, domainObject.AnalysisCode);

            // Nothing is executed here: the command is returned unopened, so executing and
            // disposing it rest with the caller.
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// This method is responsible for converting a db parameter to its
        /// equivalent business entity property name.
        /// </summary>
        /// <remarks>
        /// Note:  If we are invoking multiple stored procs, the parameter names
        /// can be inconsistent.  Thus, we should map each parameter name
        /// to its equivalent business entity property name.
        /// </remarks>
        /// <param name="dbParameter">
        /// Indicates the database column name
        /// </param>
        /// <returns>
        /// Returns the equivalent business entity property name.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // The switch compares strings exactly, so "sampleID" maps to "SampleID", but
            // "SampleID" or "sampleid" falls through to the default and throws.
            switch (dbParameter) {
                case "testID":
                    return "TestID";
                case "locationID":
                    return "LocationID";
                case "jobID":
                    return "JobID";
                case "sampleID":
                    return "SampleID";
                case "suiteID":
                    return "SuiteID";
                case "suiteReplicateCount":
                    return "SuiteReplicateCount";
                case "statusID":
                    return "StatusID";
                case "sequenceNo":
                    return "SequenceNo";
                case "dateStarted":
                    return "DateStarted";
                case "startedBy":
                    return "StartedBy";
                case "dateFinished":
                    return "DateFinished";
                case "finishedBy":
                    return "FinishedBy";
                case "dateApproved":
                    return "DateApproved";
                case "approvedBy":
                    return "ApprovedBy";
                case "reportedOn":
                    return "ReportedOn";
                case "reportedBy":
                    return "ReportedBy";
                case "reportedName":
                    return "ReportedName";
                case "invoicedOn":
                    return "InvoicedOn";
                case "invoicedBy":
                    return "InvoicedBy";
                case "cancelledOn":
                    return "CancelledOn";
                case "cancelledBy":
                    return "CancelledBy";
                case "flag":
                    return "Flag";
                case "analysisLocationID":
                    return "AnalysisLocationID";
                case "pendingSignOffBy":
                    return "PendingSignOffBy";
                case "pendingSignOffOn":
                    return "PendingSignOffOn";
                case "assignedSupervisor":
                    return "AssignedSupervisor";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                // The paging and sort parameters are mapped like the filters, to the CurrentPage,
                // PageSize and SortBy properties of GetTestSearchIdentity.
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                case "testRunBy":
                    return "TestRunBy";
                case "standardRevNo":
                    return "StandardRevNo";
                case "preFormedHeaderID":
                    return "PreFormedHeaderID";
                // Any name without a case ends here, null included. The message is the
                // GenericResources.InvalidParameterName resource formatted with the current
                // culture. The unmatched name is passed as the exception's paramName argument.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                                 GenericResources.InvalidParameterName),
                                                 dbParameter);
            }
        }
        #endregion
    }
}
