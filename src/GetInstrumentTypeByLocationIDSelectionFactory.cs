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
    internal sealed class GetInstrumentTypeByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
        /// Default constructor
        /// </summary>
        public GetInstrumentTypeByLocationIDSelectionFactory() {}

        /// <summary>
        /// Constructs a select command
        /// </summary>
        /// <param name="db">Database object constructing the command</param>
        /// <param name="locationID">Location used for the selection</param>
        /// <returns>Retrieved select command</returns>
		public DbCommand ConstructSelectCommand(Database db, int locationID)
		{
			// Returns the instrument types for one location; the location is always sent as a
			// value, never null.
			DbCommand command = db.GetStoredProcCommand("GetInstrumentTypeByLocationID");

			db.AddInParameter(command, "locationID", DbType.Int32, locationID);
            return command;
	    } 

        /// <summary>
        /// Maps DBParameters so that the can be presented to the user
        /// </summary>
        /// <param name="dbParameter">Name of the DBParameter that caused the exception</param>
        /// <returns>Mapped property name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // Only "instrumentTypeID" is mapped, although this command sends "locationID"; any
            // other name throws.
            switch (dbParameter)
            {
				case "instrumentTypeID":
                    return "instrumentTypeID";
				default:
					break;
			}
            // The exception message is the raw parameter name rather than the shared resource text
            // used elsewhere.
            throw new ArgumentException(dbParameter);
		}
    }
}
