/*
 * Builds the GetBatchSearch stored-procedure command from a GetBatchSearchIdentity, and maps
 * parameter names from the procedure's validation errors back to identity property names. Every
 * property goes in as an input parameter whether or not it is null. So an empty filter is still
 * sent, carrying its null value, rather than being left out.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetBatchSearchSelectionFactory : ISelectionFactory<GetBatchSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetBatchSearchIdentity> Members

        /// <summary>
        /// domainObject must not be null, since the first parameter already reads
        /// domainObject.BatchID.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetBatchSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetBatchSearch");

            // Unlike the Berth factories, there is no HasValue branch here; each Nullable value is
            // passed directly as the parameter value.
            db.AddInParameter(dbCommand, "batchID", DbType.Int64, domainObject.BatchID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "prefix", DbType.String, domainObject.Prefix);
            db.AddInParameter(dbCommand, "name", DbType.String, domainObject.Name);
            db.AddInParameter(dbCommand, "statusID", DbType.Int32, domainObject.StatusID);
            // Both dates go in as DbType.String, carrying whatever text the caller put in the
            // identity.
            db.AddInParameter(dbCommand, "batchStartDate", DbType.String, domainObject.BatchStartDate);
            db.AddInParameter(dbCommand, "batchFinishDate", DbType.String, domainObject.BatchFinishDate);
            db.AddInParameter(dbCommand, "batchSize", DbType.Int32, domainObject.BatchSize);
            db.AddInParameter(dbCommand, "description", DbType.String, domainObject.Description);
            db.AddInParameter(dbCommand, "flag", DbType.Int32, domainObject.Flag);
            db.AddInParameter(dbCommand, "flagOperator", DbType.Int32, domainObject.FlagOperator);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "templateBatchID", DbType.Int64, domainObject.TemplateBatchID);
            // currentPage, pageSize and sortBy are passed through unchanged. No range or default
            // is applied here, so a null or zero page size reaches the procedure as given.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(dbCommand, "sampleID", DbType.Int64, domainObject.SampleID);
            // ExPrepLabFlag and SchemeID start with a capital letter, unlike the other parameter
            // names, and the mapper below matches them with that same spelling.
            db.AddInParameter(dbCommand, "ExPrepLabFlag", DbType.Int32, domainObject.ExPrepLabFlag);
            db.AddInParameter(dbCommand, "SchemeID", DbType.Int32, domainObject.SchemeID);
            db.AddInParameter(dbCommand, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(dbCommand, "jobName", DbType.String, domainObject.JobName);
            db.AddInParameter(dbCommand, "methodName", DbType.String, domainObject.MethodName);
            db.AddInParameter(dbCommand, "departmentID", DbType.String, domainObject.DepartmentID);
            db.AddInParameter(dbCommand, "isPilotBatch", DbType.Boolean, domainObject.IsPilotBatch);
            db.AddInParameter(dbCommand, "clientSampleNo", DbType.String, domainObject.ClientSampleNo);
            db.AddInParameter(dbCommand, "runNumber", DbType.String, domainObject.RunNumber);
            return dbCommand;
        }

        #endregion

        public GetBatchSearchSelectionFactory()
        {
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Converts a parameter name taken from a database validation error into the matching
        /// property name. The match is case-sensitive. Any name not listed, such as "runNumber",
        /// throws ArgumentException.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Keys are the exact parameter names used above, so renaming a parameter in
            // ConstructSelectCommand means changing the matching case here too. For example,
            // "SchemeID" maps to "SchemeID", but "schemeID" falls to the default.
            switch (dbParameter)
            {
                case "batchID":
                    return "BatchID";
                case "locationID":
                    return "LocationID";
                case "prefix":
                    return "Prefix";
                case "name":
                    return "Name";
                case "statusID":
                    return "StatusID";
                case "batchStartDate":
                    return "BatchStartDate";
                case "batchFinishDate":
                    return "BatchFinishDate";
                case "batchSize":
                    return "BatchSize";
                case "description":
                    return "Description";
                case "flag":
                    return "Flag";
                case "flagOperator":
                    return "FlagOperator";
                case "active":
                    return "Active";
                case "templateBatchID":
                    return "TemplateBatchID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                case "sampleID":
                    return "SampleID";
                case "ExPrepLabFlag":
                    return "ExPrepLabFlag";
                case "SchemeID":
                    return "SchemeID";
                case "createdBy":
                    return "CreatedBy";
                case "jobName":
                    return "JobName";
                case "departmentID":
                    return "DepartmentID";
                case "methodName":
                    return "MethodName";
                case "isPilotBatch":
                    return "IsPilotBatch";
                case "clientSampleNo":
                    return "ClientSampleNo";
                // The unknown name becomes ArgumentException's parameter name, not its message.
                // The message is the resource text, formatted in the current culture with no
                // arguments.
                default: throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
