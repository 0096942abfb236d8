using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs a delete command for the Domain Object ClientConsolidationReqDetailDeleteFactory
	/// </summary>
	internal sealed class ClientConsolidationReqDetailDeleteFactory : IDeleteFactory<int>, 
								IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// This function constructs a delete command for the identity ClientConsolidationReqDetailID
		/// </summary>
		/// <param name="db">db is the database object against which the delete command will be executed</param>
		/// <param name="ClientConsolidationReqDetailID">ClientConsolidationReqDetailID is the primary key which will be passed in the delete command</param>
		/// <returns>Returns the DbCommand that will be used to execute the query against the database</returns>
		public DbCommand ConstructDeleteCommand(Database db, int ClientConsolidationReqDetailID)
		{
			DbCommand dbCommand;
			dbCommand = db.GetStoredProcCommand("DeleteClientConsolidationReqDetail");
			// The key is the only parameter, so one call removes at most the row with this ID.
			db.AddInParameter(dbCommand, "ClientConsolidationReqDetailID", DbType.Int32, ClientConsolidationReqDetailID);
			return dbCommand;
		}

        /// <summary>
        /// Maps the key parameter name reported by a database validation error back to its
        /// property.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "ClientConsolidationReqDetailID":
                    return "ClientConsolidationReqDetailID";
                default:
                    throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture,DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
