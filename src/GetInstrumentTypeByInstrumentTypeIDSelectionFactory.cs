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
    internal sealed class GetInstrumentTypeByInstrumentTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
        /// Default constructor
        /// </summary>
        public GetInstrumentTypeByInstrumentTypeIDSelectionFactory() {}

        /// <summary>
        /// Constructs a select command
        /// </summary>
        /// <param name="db">Database object constructing the command</param>
        /// <param name="instrumentTypeID">Instrument type used for the selection</param>
        /// <returns>Retrieved select command</returns>
		public DbCommand ConstructSelectCommand(Database db, int instrumentTypeID)
		{
			// Looks up a single instrument type by its key.
			DbCommand command = db.GetStoredProcCommand("GetInstrumentTypeByInstrumentTypeID");

			db.AddInParameter(command, "instrumentTypeID", DbType.Int32, instrumentTypeID);
            return command;
	    } 

        /// <summary>
        /// Maps DBParameters so that the can be presented to the user
        /// </summary>
        /// <param name="dbParameter">Name of the DBParameter that caused the exception</param>
        /// <returns>Mapped property name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // Only the one input parameter can be mapped; the name returned is unchanged.
            switch (dbParameter)
            {
				case "instrumentTypeID":
                    return "instrumentTypeID";
				default:
					break;
			}
            // Reached for any name other than "instrumentTypeID"; the message is the bare
            // parameter name.
            throw new ArgumentException(dbParameter);
		}
    }
}
