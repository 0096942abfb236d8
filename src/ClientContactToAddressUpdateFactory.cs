/*
 * Builds the update command for an existing client-contact-to-address link and maps parameter
 * names in validation errors back to property names. The link's own key picks the row, while the
 * two foreign keys carry the values to write. ClientContactToAddressRepository.Save creates this
 * factory and also uses it as the mapper when a SqlException is raised.
 */
using System;

using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ClientContactToAddressUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ClientContactToAddress>
    {
        #region IUpdateFactory Members

        public DbCommand ConstructUpdateCommand(
            Database db, ClientContactToAddress clientContactToAddress)
        {

            DbCommand command = db.GetStoredProcCommand("UpdateClientContactToAddress");

            // As in the insert factory, a null key still adds the parameter, only without a value,
            // so the procedure's parameter list is always complete.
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

            // Bound without a HasValue check, unlike the two foreign keys above.
            db.AddInParameter(command, "clientContactToAddressID", DbType.Int32, clientContactToAddress.ClientContactToAddressID);

            return command;
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            #region – GUI Error Message to DB Varible Mapping -
            // Unlike the insert mapper, this one also maps clientContactToAddressID, because the
            // update binds it as an input the procedure can complain about.
            switch (dbParameter)
            {
                case "addressID":
                    return "AddressID";
                
                case "clientContactID":
                    return "ClientContactID";
                
                case "clientContactToAddressID":
                    return "ClientContactToAddressID";
                #endregion
                default:
                   throw new ArgumentException(
                       string.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
