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
    internal sealed class GetInstrumentTypeSearchSelectionFactory : ISelectionFactory<GetInstrumentTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
        /// Default constructor
        /// </summary>
        public GetInstrumentTypeSearchSelectionFactory() {}

        /// <summary>
        /// Constructs a select command
        /// </summary>
        /// <param name="db">Database object constructing the command</param>
        /// <param name="domainObject">Object used for the selection and getting the parameters</param>
        /// <returns>Retrieved select command</returns>
		public DbCommand ConstructSelectCommand(Database db, GetInstrumentTypeSearchIdentity domainObject)
		{
			// Every filter is sent even when null, matching the procedure's full parameter list.
			DbCommand command = db.GetStoredProcCommand("GetInstrumentTypeSearch");

			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "instrumentTypeID", DbType.Int32, domainObject.InstrumentTypeID);
			db.AddInParameter(command, "instrumentTypeName", DbType.String, domainObject.InstrumentTypeName);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
	    } 

        /// <summary>
        /// Maps DBParameters so that the can be presented to the user
        /// </summary>
        /// <param name="dbParameter">Name of the DBParameter that caused the exception</param>
        /// <returns>Mapped property name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // Both "Flags" and "flags" map to Flags; comparison is case-sensitive, so each
            // spelling needs its own case.
            switch (dbParameter)
            {
				case "Flags":
                    return "Flags";
				// Several mapped names are not parameters of this command, while
				// "instrumentTypeID", "instrumentTypeName", "currentPage", "pageSize" and "sortBy"
				// are not listed and would throw.
				case "locationID":
                    return "LocationID";
				case "lastUpdatedBy":
                    return "LastUpdatedBy";
				case "lastUpdatedOn":
                    return "LastUpdatedOn";
				case "createdBy":
                    return "CreatedBy";
				case "createdOn":
                    return "CreatedOn";
				case "flags":
                    return "Flags";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
