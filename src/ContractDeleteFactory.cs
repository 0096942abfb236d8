using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a DbCommand object for executing the DeleteContract stored procedure.
    /// </summary>
    internal sealed class ContractDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Methods
        
        /// <summary>
        /// Creates a DbCommand object with the stored procedure, DeleteContract, as its CommandText. The
        /// command parameter is then populated using the given identity.
        /// </summary>
        /// <param name="db">
        /// A Database class that encapsulates the functionality for working with a SQL Server database.
        /// </param>
        /// <param name="contractID">
        /// The identity of the Contract to be deleted.
        /// </param>
        /// <returns>Returns a DbCommand object that represents the delete.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int contractID)
        {	
            // Only the identity is sent, so the delete does not carry the contract's other values
            // to the procedure.
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteContract");	
            db.AddInParameter(deleteCommand, "contractID", DbType.Int32, contractID);
            return deleteCommand;
        }

        /// <summary>
        /// Returns the name of a business entity property that corresponds to the given stored procedure
        /// parameter name.
        /// </summary>
        /// <param name="dbParameter">
        /// The name of a stored procedure parameter.
        /// </param>
        /// <returns>
        /// The name of a business entity property that corresponds to the given stored procedure parameter name.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // This returns the lower-case parameter name, so a validation error on a delete
                // reports "contractID" rather than the "ContractID" property name used by the
                // insert and update factories.
                case "contractID":
                    return "contractID"; 
				default:
                    throw new ArgumentException(
                        string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
