/*
 * Builds the stored-procedure command that deletes one client-to-address link by its integer id.
 * It also maps that command's parameter name back to a property name. The repository's Remove
 * passes the id in. On a user-raised validation error, the repository's handler passes the text
 * before the first colon of the message to this mapper.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{  
    /// <summary>
    /// DeleteFactory - ClientToAddressDelete
    /// </summary>
    internal sealed class ClientToAddressDeleteFactory : IDeleteFactory<int>
    {
        #region IDeleteFactory Members

        /// <summary>
        /// ConstructDeleteCommand
        /// </summary>
        /// <param name="clientToAddressID">ClientToAddressID</param>
        public DbCommand ConstructDeleteCommand(Database db, int clientToAddressID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteClientToAddress");
            // This name must match the one case the mapper below accepts, or translating a
            // validation error about it would throw ArgumentException.
            db.AddInParameter(cmd, "clientToAddressID", System.Data.DbType.Int32, clientToAddressID);

            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// MapDbParameterToBusinessEntityProperty
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The name comes back unchanged; any other name throws ArgumentException with that
                // name as the parameter name.
                case "clientToAddressID":
                    return "clientToAddressID";
                default:
                    throw new System.ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
        #endregion IDbToBusinessEntityNameMapper Members
    }
}
