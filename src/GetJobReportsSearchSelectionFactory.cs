/*
 * Builds the command for the GetJobReportsSearch stored procedure from a
 * GetJobReportsSearchIdentity, adding one input parameter per criterion. It also maps stored
 * procedure parameter names back to entity property names. The repository's search passes this
 * factory to the generic Find. On a SQL validation error, the repository hands the factory to
 * HandleSqlException, which calls the mapper with the parameter name taken from the text before
 * the colon in the error message.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Sql;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobReportsSearchSelectionFactory : ISelectionFactory<GetJobReportsSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Interface ISelectionFactory

	/// <summary>
	/// Constructs the DbCommand used to perform a database search once
	/// some identity has been provided to it. The DbCommand is constructed
	/// from a Database instance - which is the facade pattern in action.
	/// </summary>	
	/// <param name="db">A Database instance</param>
	/// <param name="domainObject">An instance representing a criteria to be used to search the database table</param>

        public DbCommand ConstructSelectCommand(Database db, GetJobReportsSearchIdentity domainObject)
        {
            // The procedure name must match the database object exactly. Stored procedure
            // parameters are bound by name, so the order of the following calls only sets their
            // order in the command.
            DbCommand command = db.GetStoredProcCommand("GetJobReportsSearch");

			// Each criterion is passed as-is, including null for criteria the caller left unset;
			// none is filtered out here.
			db.AddInParameter(command, "jobReportsID", DbType.Int32, domainObject.JobReportsID);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "jobID", DbType.Int32, domainObject.JobID);
			db.AddInParameter(command, "clientID", DbType.Int32, domainObject.ClientID);
			db.AddInParameter(command, "reportType", DbType.Int32, domainObject.ReportType);
			db.AddInParameter(command, "isSent", DbType.Boolean, domainObject.IsSent);
			db.AddInParameter(command, "flags", DbType.String, domainObject.Flags);
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "statusID", DbType.Int32, domainObject.StatusID);
			db.AddInParameter(command, "emailSentStatusID", DbType.Int32, domainObject.EmailSentStatusID);
			// CurrentPage, PageSize and SortBy go to the stored procedure unchanged; no paging or
			// sort checks happen here.
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			db.AddInParameter(command, "coaOutputPath", DbType.String, domainObject.COAOutputPath);
			db.AddInParameter(command, "coaFileName", DbType.String, domainObject.COAFileName);

			return command;
        }

        #endregion

        /// <summary>
        /// IDbToBusinessEntityNameMapper implementation
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case-sensitive lookup from the parameter name at the front of a SQL validation
            // message to the property name; for example, a message beginning with statusID and a
            // colon maps to StatusID. These keys use the spellings coaFileName and coaOutputPath,
            // matching the parameter names added above.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "clientID":
                    return "ClientID";
                case "coaFileName":
                    return "COAFileName";
                case "coaOutputPath":
                    return "COAOutputPath";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "emailFaxRecipient":
                    return "EmailFaxRecipient";
                case "flags":
                    return "Flags";
                case "generatedBy":
                    return "GeneratedBy";
                case "generatedOn":
                    return "GeneratedOn";
                case "isSent":
                    return "IsSent";
                case "jobID":
                    return "JobID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "reportType":
                    return "ReportType";
                case "transmissionTypeFlag":
                    return "TransmissionTypeFlag";
                case "attention":
                    return "Attention";
                case "statusID":
                    return "StatusID";
                case "emailSentStatusID":
                    return "EmailSentStatusID";
                default:
                    // Any name without a case, such as jobReportsID, raises an ArgumentException
                    // whose parameter name is the unmatched string. That exception then leaves
                    // HandleSqlException in place of the validation exception it was building.
                    throw new System.ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
