using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    ///		<para>Represents a factory type for handling selection by DbCommand for entity GetClientConsolidationReqByClientConsolidationReqID.</para>
    /// </summary>
    internal sealed class GetClientConsolidationReqByClientConsolidationReqIDSelectionFactory : ISelectionFactory<System.Int32>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
		///		Initializes a new instance of the <see cref="BraveNor.LIMS.DAL.DataAccess.GetClientConsolidationReqByClientConsolidationReqIDSelectionFactory"/> class.
		/// </summary>
        public GetClientConsolidationReqByClientConsolidationReqIDSelectionFactory()
        {
        }

        /// <summary>
        ///		Constructs a <see cref="DbCommand"/> for the specified <see cref="Database"/>.
        /// </summary>
        /// <param name="db"><see cref="Database"/> to add parameters to.</param>
        /// <param name="ClientConsolidationReqID">ClientConsolidationReqID</param>
        public DbCommand ConstructSelectCommand( Database db, System.Int32 ClientConsolidationReqID )
        {
            // The procedure name must match the database object exactly.
            DbCommand dbCommand = db.GetStoredProcCommand("GetClientConsolidationReqByClientConsolidationReqID");
			// The parameter name starts upper case, and the mapper below compares against that
			// exact spelling.
			db.AddInParameter(dbCommand, "ClientConsolidationReqID", System.Data.DbType.Int32, ClientConsolidationReqID);
            
            
            // The command is handed back unexecuted for the repository to run.
            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        ///		Maps the stored procedure parameter name to the corresponding domain object property name.
        /// </summary>
        /// <param name="dbParameter">Database column name to translate into a corresponding domain object property name.</param>
        /// <returns>Case-sensitive domain object property name.</returns>
        /// <exception cref="ArgumentException">Thrown when <paramref name="dbParameter"/> is not supported.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case-sensitive match, so a lower-case name from the database is not recognised.
            if (dbParameter == "ClientConsolidationReqID") return "ClientConsolidationReqID";
            else throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
