using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory used for DB specific delete queries
    /// </summary>
    internal sealed class InstrumentTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
        /// Default constructor
        /// </summary>
        public InstrumentTypeDeleteFactory() {}

        /// <summary>
        /// Constructs a delete command
        /// </summary> 
        /// <param name="db">Database object constructing the command</param>
		/// <returns>Retrieved delete command</returns>
		public DbCommand ConstructDeleteCommand(Database db, int instrumentTypeID)
		{
			// Deletes one instrument type by its key; what happens for an unknown ID depends on
			// the procedure.
			DbCommand command = db.GetStoredProcCommand("DeleteInstrumentType");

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
            // Only the key parameter can be named back by a validation error.
            switch (dbParameter)
            {
				case "instrumentTypeID":
                    return "instrumentTypeID";
				default:
					break;
			}
            // Any other name throws with the raw parameter name as its message.
            throw new ArgumentException(dbParameter);
		}
    }
}
