using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory used for DB specific delete queries
    /// </summary>
    internal sealed class InstrumentRunDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
        /// Default constructor
        /// </summary>
        public InstrumentRunDeleteFactory() {}

        /// <summary>
        /// Constructs a delete command
        /// </summary> 
        /// <param name="db">Database object constructing the command</param>
		/// <returns>Retrieved delete command</returns>
		public DbCommand ConstructDeleteCommand(Database db, int instrumentRunID)
		{
			// Deletes a single run by key; the procedure decides what happens when the ID does not
			// exist.
			DbCommand command = db.GetStoredProcCommand("DeleteInstrumentRun");

			db.AddInParameter(command, "instrumentRunID", DbType.Int32, instrumentRunID);
            return command;
        }

        /// <summary>
        /// Maps DBParameters so that the can be presented to the user
        /// </summary>
        /// <param name="dbParameter">Name of the DBParameter that caused the exception</param>
        /// <returns>Mapped property name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the key can be reported back by a validation error from the delete procedure.
            switch (dbParameter)
            {
				case "instrumentRunID":
                    return "instrumentRunID";
				// An unknown name throws rather than returning a fallback, so new procedure
				// parameters must be added here.
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
