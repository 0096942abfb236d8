using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
    ///		<para>Represents a factory type for handling deletion of ClientConsolidationReq domain object entity ClientConsolidationReq.</para>
    /// </summary>
    internal sealed class ClientConsolidationReqDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
		///		Initializes a new instance of the <see cref="BraveNor.LIMS.DAL.DataAccess.ClientConsolidationReqDeleteFactory"/> class.
		/// </summary>
        public ClientConsolidationReqDeleteFactory()
        {
        }

        /// <summary>
        ///		Constructs a <see cref="DbCommand"/> for the delete method.
        /// </summary>
        /// <param name="db"><see cref="Database"/> to add parameters to.</param>
        /// <param name="ClientConsolidationReqID">ClientConsolidationReqID</param>
        public DbCommand ConstructDeleteCommand( Database db, int ClientConsolidationReqID )
        {

            // Deletion goes through a stored procedure, so any cascading or dependency checks live
            // in the database, not here.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteClientConsolidationReq");
			// Deleting an id that does not exist produces no exception from this code; any error
			// must be raised by the procedure.
			db.AddInParameter(dbCommand, "ClientConsolidationReqID", System.Data.DbType.Int32, ClientConsolidationReqID);


            // The command is returned for the repository to run and dispose.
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
            // Only the id parameter is mapped, so validation errors from the delete procedure must
            // name this exact parameter.
            if (dbParameter == "ClientConsolidationReqID") return "ClientConsolidationReqID";
            else throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion


    }
}
