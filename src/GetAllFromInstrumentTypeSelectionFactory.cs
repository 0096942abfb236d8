using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory used for constructing a select query
    /// </summary>
    internal sealed class GetAllFromInstrumentTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
        /// Default constructor
        /// </summary>
        public GetAllFromInstrumentTypeSelectionFactory() {}

        /// <summary>
        /// Constructs a select command
        /// </summary>
        /// <param name="db">Database object constructing the command</param>
        /// <param name="nullableIdentity">Object used for the selection</param>
        /// <returns>Retrieved select command</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The procedure takes no parameters, so the identity argument is ignored.
			return db.GetStoredProcCommand("GetAllFromInstrumentType");
	    } 

        /// <summary>
        /// Maps DBParameters so that the can be presented to the user
        /// </summary>
        /// <param name="dbParameter">Name of the DBParameter that caused the exception</param>
        /// <returns>Mapped property name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // With no parameters there is nothing to map, so every call throws.
            throw new ArgumentException(dbParameter);
		}
    }
}
