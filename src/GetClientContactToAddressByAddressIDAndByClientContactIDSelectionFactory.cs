/*
 * Builds the lookup command for one client-contact-to-address link by address ID and client
 * contact ID, and maps error parameter names for that command. Its identity argument comes from
 * the repository's two-key lookup, which wraps both ints in a single object.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetClientContactToAddressByAddressIDAndByClientContactIDSelectionFactory : ISelectionFactory<GetClientContactToAddressByAddressIDAndByClientContactIDIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, GetClientContactToAddressByAddressIDAndByClientContactIDIdentity objContactToAddress)
        {
                    
            DbCommand command = db.GetStoredProcCommand("GetClientContactToAddressByAddressIDAndByClientContactID");
            // These parameter names start with a capital letter, unlike the other factories in
            // this group, and the mapper's case labels use the same capitalised form.
            db.AddInParameter(
                   command, "AddressID", DbType.Int32, objContactToAddress.AddressID);
            db.AddInParameter(
                   command, "ClientContactID", DbType.Int32, objContactToAddress.ClientContactID);
            return command;
        }
        #endregion


        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            #region – GUI Error Message to DB Varible Mapping -
            // "AddressID" maps to "addressID" and "ClientContactID" to "clientContactID", which is
            // the opposite casing to the insert and update mappers. Any other name throws
            // ArgumentException.
            switch (dbParameter)
            {
                               
                case "AddressID":
                    return "addressID";

                case "ClientContactID":
                    return "clientContactID";
                #endregion
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture,
                        BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
