/*
 * Builds the update command for an existing ClientToAddress row, sending both nullable foreign
 * keys and the row's own key as inputs. It also maps the procedure's parameter names to entity
 * property names. The repository's Save passes the entity in. On a user-raised validation error,
 * Save's handler looks up the offending property through this mapper, and an unknown name throws
 * ArgumentException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// DbToBusinessEntityNameMapper - ClientToAddressUpdate
    /// </summary>
    internal class ClientToAddressUpdateFactory : IUpdateFactory<ClientToAddress>
    {
        #region IUpdateFactory Members

        /// <summary>
        /// ConstructUpdateCommand
        /// </summary>
        /// <param name="db">Database</param>
        /// <param name="clientToAddress">ClientToAddressBE</param>
        /// <returns>DbCommand</returns>
        public DbCommand ConstructUpdateCommand(Database db, ClientToAddress clientToAddress)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateClientToAddress");
            // As in the insert command, a null id adds the parameter without a value rather than
            // leaving it out.
            if (!clientToAddress.AddressID.HasValue)
				db.AddInParameter(cmd, "addressID", DbType.Int32);
            else
                db.AddInParameter(cmd, "addressID", DbType.Int32, clientToAddress.AddressID);
            if (!clientToAddress.ClientID.HasValue)
				db.AddInParameter(cmd, "clientID", DbType.Int32);
            else
                db.AddInParameter(cmd, "clientID", DbType.Int32, clientToAddress.ClientID);
            // The key goes in as an ordinary input here, whereas the insert command declares the
            // same name as an output.
            db.AddInParameter(cmd, "clientToAddressID", System.Data.DbType.Int32, clientToAddress.ClientToAddressID);
            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members
        
        /// <summary>
        /// MapDbParameterToBusinessEntityProperty
        /// </summary>
        /// <param name="dbParameter">dbParameter</param>
        /// <returns>Entity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "addressID":
                    return "AddressID";
                case "clientID":
                    return "ClientID";
                // Unlike the insert mapper, this one also knows the key, because here the key is
                // an input parameter.
                case "clientToAddressID":
                    return "ClientToAddressID";
                default:
                    throw new System.ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
        #endregion IDbToBusinessEntityNameMapper Members
    }
}
