/*
 * Builds the stored-procedure command for the paged SQCRunConditionStaging search, and translates
 * that procedure's parameter names back into entity property names. The repository's
 * GetSQCRunConditionStagingSearch wraps its thirteen arguments in a
 * GetSQCRunConditionStagingSearchIdentity, gets the command from ConstructSelectCommand, and hands
 * it to Find together with GetSQCRunConditionStagingSearchFactory. When the call fails with a
 * validation SqlException, HandleSqlException passes the text before the first colon of the error
 * message to MapDbParameterToBusinessEntityProperty. The names in both methods must therefore
 * match the procedure's own spellings.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory class for constructing SQCRunConditionStaging select commands.
    /// </summary>
    internal sealed class GetSQCRunConditionStagingSearchSelectionFactory : ISelectionFactory<GetSQCRunConditionStagingSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs an instance of the GetSQCRunConditionStagingSearchSelectionFactory class.
        /// </summary>
        public GetSQCRunConditionStagingSearchSelectionFactory()
        {
        }

        /// <summary>
        /// Constructs a select command.
        /// </summary>
        /// <param name="db">A database object.</param>
        /// <param name="domainObject">A object contains the search parameters.</param>
        /// <returns>A select command.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetSQCRunConditionStagingSearchIdentity domainObject)
        {
            // The procedure is addressed by name, and the command is only built here; the caller
            // runs it.
            DbCommand cmdGetSQCRunConditionStagingSearch = db.GetStoredProcCommand("GetSQCRunConditionStagingSearch");

            // Every search field is added whether or not it is set, so the procedure always
            // receives all thirteen parameters. A null field arrives as a null value instead of
            // being left out.
            db.AddInParameter(cmdGetSQCRunConditionStagingSearch, "sQCRunConditionStagingID", DbType.Int64, domainObject.SQCRunConditionStagingID);
            db.AddInParameter(cmdGetSQCRunConditionStagingSearch, "testID", DbType.Int64, domainObject.TestID);
            db.AddInParameter(cmdGetSQCRunConditionStagingSearch, "status", DbType.String, domainObject.Status);
            db.AddInParameter(cmdGetSQCRunConditionStagingSearch, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(cmdGetSQCRunConditionStagingSearch, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmdGetSQCRunConditionStagingSearch, "digestCode", DbType.String, domainObject.DigestCode);
            db.AddInParameter(cmdGetSQCRunConditionStagingSearch, "instrumentID", DbType.Int32, domainObject.InstrumentID);
            db.AddInParameter(cmdGetSQCRunConditionStagingSearch, "processedBy", DbType.String, domainObject.ProcessedBy);
            db.AddInParameter(cmdGetSQCRunConditionStagingSearch, "processedOn", DbType.DateTime, domainObject.ProcessedOn);
            db.AddInParameter(cmdGetSQCRunConditionStagingSearch, "flags", DbType.Int32, domainObject.Flags);
            // Paging and sorting values are passed through unchanged, and nothing here checks
            // their ranges, so zero or negative values reach the procedure as given.
            db.AddInParameter(cmdGetSQCRunConditionStagingSearch, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmdGetSQCRunConditionStagingSearch, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmdGetSQCRunConditionStagingSearch, "sortBy", DbType.String, domainObject.SortBy);

            return cmdGetSQCRunConditionStagingSearch;
        }

        /// <summary>
        /// A method that maps a passed in via parameter to the parameter's corresponding SQCRunConditionStaging
        /// business entity property name.
        /// </summary>
        /// <param name="dbParameter">A parameter that is part of a stored procedure.</param>
        /// <returns>A SQCRunConditionStaging object property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string mappedParameter;

            // The switch compares strings exactly, so case matters: "testID" maps to "TestID", but
            // "TestID" would fall through to the default. For example, an error message
            // "status:..." splits to "status" and yields "Status".
            switch (dbParameter)
            {
                case "sQCRunConditionStagingID":
                    mappedParameter = "SQCRunConditionStagingID";
                    break;
                case "testID":
                    mappedParameter = "TestID";
                    break;
                case "status":
                    mappedParameter = "Status";
                    break;
                case "divisionID":
                    mappedParameter = "DivisionID";
                    break;
                case "locationID":
                    mappedParameter = "LocationID";
                    break;
                case "digestCode":
                    mappedParameter = "DigestCode";
                    break;
                case "instrumentID":
                    mappedParameter = "InstrumentID";
                    break;
                case "processedBy":
                    mappedParameter = "ProcessedBy";
                    break;
                case "processedOn":
                    mappedParameter = "ProcessedOn";
                    break;
                case "flags":
                    mappedParameter = "Flags";
                    break;
                case "currentPage":
                    mappedParameter = "CurrentPage";
                    break;
                case "pageSize":
                    mappedParameter = "PageSize";
                    break;
                case "sortBy":
                    mappedParameter = "SortBy";
                    break;
                // An unknown name throws ArgumentException with dbParameter as the parameter name.
                // When this is raised from HandleSqlException, it replaces the
                // RepositoryValidationException that method was building.
                default:
                    throw new System.ArgumentException
                    (
                    string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                    dbParameter
                    );
            }

            // This line is only reached after a case matched, so the result is one of the thirteen
            // property names listed above.
            return mappedParameter;
        }
    }
}
