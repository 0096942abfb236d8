/*
 * Builds the command for the GetInstrumentRunSearch stored procedure from a
 * GetInstrumentRunSearchIdentity, and maps the procedure's parameter names back to display names
 * when a database error reports one. ConstructSelectCommand copies fifteen search, paging and
 * sorting fields from the identity into input parameters. MapDbParameterToBusinessEntityProperty
 * accepts exactly those fifteen names and throws on anything else, so adding a parameter means
 * adding a matching case too.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory used for constructing a select query
    /// </summary>
    internal sealed class GetInstrumentRunSearchSelectionFactory : ISelectionFactory<GetInstrumentRunSearchIdentity>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
        /// Default constructor
        /// </summary>
        public GetInstrumentRunSearchSelectionFactory() {}

        /// <summary>
        /// Constructs a select command
        /// </summary>
        /// <param name="db">Database object constructing the command</param>
        /// <param name="domainObject">Object used for the selection and getting the parameters</param>
        /// <returns>Retrieved select command</returns>
		public DbCommand ConstructSelectCommand(Database db, GetInstrumentRunSearchIdentity domainObject)
		{
			// Each value below is taken straight from the identity with no checks, so any
			// filtering, paging and sorting rules are applied by the stored procedure.
			DbCommand command = db.GetStoredProcCommand("GetInstrumentRunSearch");

			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(command, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "currentProcessStepID", DbType.Int32, domainObject.CurrentProcessStepID);
			db.AddInParameter(command, "statusID", DbType.Int32, domainObject.StatusID);
			db.AddInParameter(command, "instrumentID", DbType.Int32, domainObject.InstrumentID);
			db.AddInParameter(command, "runNumber", DbType.String, domainObject.RunNumber);
			db.AddInParameter(command, "xmlFile", DbType.String, domainObject.XMLFile);
			db.AddInParameter(command, "jobNumbers", DbType.String, domainObject.JobNumbers);
			db.AddInParameter(command, "locked", DbType.Boolean, domainObject.Locked);
			// currentPage and pageSize are passed as given, and turning a page number into a range
			// of rows is left to the procedure.
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			// The received-date bounds are sent as strings, not DateTime, so any parsing of their
			// text happens on the database side.
			db.AddInParameter(command, "dateReceivedStart", DbType.String, domainObject.DateReceivedStart);
			db.AddInParameter(command, "dateReceivedEnd", DbType.String, domainObject.DateReceivedEnd);
            return command;
	    } 

        /// <summary>
        /// Maps DBParameters so that the can be presented to the user
        /// </summary>
        /// <param name="dbParameter">Name of the DBParameter that caused the exception</param>
        /// <returns>Mapped property name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // The switch compares strings exactly, so the case must match the names used in
            // ConstructSelectCommand. For example, "sortBy" returns "sortBy", while "SortBy" falls
            // to the default and throws.
            switch (dbParameter)
            {
				case "flags":
                    return "flags";
				case "flagsOperator":
                    return "flagsOperator";
				case "locationID":
                    return "locationID";
				case "currentProcessStepID":
                    return "currentProcessStepID";
				case "statusID":
                    return "statusID";
				case "instrumentID":
                    return "instrumentID";
				case "runNumber":
                    return "runNumber";
				case "xmlFile":
                    return "xmlFile";
				case "jobNumbers":
                    return "jobNumbers";
				case "locked":
                    return "locked";
				case "currentPage":
                    return "currentPage";
				case "pageSize":
                    return "pageSize";
				case "sortBy":
                    return "sortBy";
                // Only the two date bounds come back capitalised; every other name is returned
                // unchanged.
                case "dateReceivedStart":
                    return "DateReceivedStart";
                case "dateReceivedEnd":
                    return "DateReceivedEnd";
				// An unknown name throws ArgumentException, with the InvalidParameterName resource
				// as its message and the unmatched value as its parameter name.
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
