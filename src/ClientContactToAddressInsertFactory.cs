/*
 * Builds the insert command for a client-contact-to-address link and copies the generated key back
 * onto the entity. ConstructInsertCommand binds the two optional foreign keys and declares an
 * output parameter. After the command has run, SetNewID reads that output into
 * ClientContactToAddressID. The class also maps parameter names in validation errors to property
 * names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ClientContactToAddressInsertFactory: IDbToBusinessEntityNameMapper, 
        IInsertFactory<ClientContactToAddress> 
    {
        
        #region IInsertFactory Members
        public DbCommand ConstructInsertCommand(
            Database db, ClientContactToAddress clientContactToAddress)
        {

            DbCommand command = db.GetStoredProcCommand("InsertClientContactToAddress");

            // A null AddressID still adds the parameter, only without a value, so the procedure
            // always receives both foreign-key parameters.
            if (!clientContactToAddress.AddressID.HasValue)
            {
                db.AddInParameter(command, "addressID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "addressID", DbType.Int32, clientContactToAddress.AddressID);
            }


            if (!clientContactToAddress.ClientContactID.HasValue)
            {
                db.AddInParameter(command, "clientContactID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "clientContactID", DbType.Int32, clientContactToAddress.ClientContactID);
            }

            // Declared as output so the procedure can hand back the new row's key, and SetNewID
            // reads it back under this same name.
            db.AddOutParameter(command, "clientContactToAddressID", DbType.Int32, clientContactToAddress.ClientContactToAddressID);
            return command;

          }
        #endregion

        #region IInsertFactory Members        
        #region SetNewID        
        /// <summary>
        /// Call this only after the command has executed, because it reads the output parameter.
        /// The int cast unboxes that value, so a NULL output throws InvalidCastException rather
        /// than giving zero.
        /// </summary>
        public void SetNewID(Database db, DbCommand command,
            ClientContactToAddress clientContactToAddress)
        {
            int newID;
            newID = (int)db.GetParameterValue(command, "clientContactToAddressID");
            clientContactToAddress.ClientContactToAddressID = newID;
        }        
        #endregion 
        #endregion


        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            #region – GUI Error Message to DB Varible Mapping -
            // Only the two foreign keys are mapped, so a validation error naming the output key
            // reaches the default case and throws ArgumentException.
            switch (dbParameter)
            {
                
                case "addressID":
                    return "AddressID";
                
                case "clientContactID":
                    return "ClientContactID";
                #endregion
                default:
                   throw new ArgumentException(
                       string.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);

            }
        }
        #endregion
    }
}
