/*
 * Builds the insert command for a ClientToAddress: its two nullable foreign keys go in as inputs,
 * and an output parameter is declared for the new key. SetNewID then copies that key onto the
 * entity. ConstructInsertCommand must come first, and the command must execute before SetNewID,
 * which only reads the output value. The mapper turns procedure parameter names into entity
 * property names for the repository's error handler, so a validation message starting "addressID:"
 * is reported against AddressID.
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
    /// DbToBusinessEntityNameMapper - ClientToAddressInsert
    /// </summary>
    internal sealed class ClientToAddressInsertFactory : IInsertFactory<ClientToAddress>
    {       
        #region InsertFactory Members

        /// <summary>
        /// ConstructInsertCommand
        /// </summary>
        /// <param name="db">Database</param>
        /// <param name="clientToAddress">ClientToAddressBE</param>
        /// <returns>DbCommand</returns>
        public DbCommand ConstructInsertCommand(Database db, ClientToAddress clientToAddress)
        {
            DbCommand cmd = db.GetStoredProcCommand("InsertClientToAddress");
            // A null id still adds the parameter, just without a value, so both inputs are always
            // declared.
            if (!clientToAddress.AddressID.HasValue)
				db.AddInParameter(cmd, "addressID", DbType.Int32);
            else
                db.AddInParameter(cmd, "addressID", DbType.Int32, clientToAddress.AddressID);
            if (!clientToAddress.ClientID.HasValue)
				db.AddInParameter(cmd, "clientID", DbType.Int32);
            else
                db.AddInParameter(cmd, "clientID", DbType.Int32, clientToAddress.ClientID);
            // Declared with size sizeof(int), which is 4 bytes; SetNewID reads it back by this
            // exact name.
            db.AddOutParameter(cmd, "clientToAddressID", DbType.Int32, sizeof(int));

            return cmd;
        }
       
        #endregion
       
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// SetNewID
        /// </summary>
        /// <param name="db">Database</param>
        /// <param name="command">DbCommand</param>
        /// <param name="clientToAddress">ClientToAddressBE</param>
        public void SetNewID(Database db, DbCommand command, ClientToAddress clientToAddress)
        {
            // Unboxing to int requires the executed procedure to have set an int value; a DBNull
            // or unset output would make this cast throw.
            int clientToAddressID = (int)db.GetParameterValue(command,"clientToAddressID");
            clientToAddress.ClientToAddressID = clientToAddressID;
        }

        /// <summary>
        /// MapDbParameterToBusinessEntityProperty
        /// </summary>
        /// <param name="dbParameter">dbParameter</param>
        /// <returns>Entity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only the two inputs are mapped; the output name clientToAddressID falls to the
                // default and throws.
                case "addressID":
                    return "AddressID";
                case "clientID":
                    return "ClientID";
                default:
                    throw new System.ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
        #endregion IDbToBusinessEntityNameMapper Members
    }
}
