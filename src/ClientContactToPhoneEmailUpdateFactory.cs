/*
 * Builds the update command for a client-contact-to-phone/email link, binding the link's own key
 * and the two foreign keys. It also maps parameter names from validation errors to property names.
 * ClientContactToPhoneEmailRepository.Save creates it and passes it to HandleSqlException as the
 * mapper.
 */
using System;

using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ClientContactToPhoneEmailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ClientContactToPhoneEmail>
    {
        #region IUpdateFactory Members

        public DbCommand ConstructUpdateCommand(
            Database db, ClientContactToPhoneEmail clientContactToPhoneEmail)
        {

            DbCommand command = db.GetStoredProcCommand("UpdateClientContactToPhoneEmail");

         
            // A null ClientContactID still adds the parameter, only without a value, so the
            // procedure always gets all three parameters.
            if (!clientContactToPhoneEmail.ClientContactID.HasValue)
            {
                db.AddInParameter(command, "clientContactID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "clientContactID", DbType.Int32, clientContactToPhoneEmail.ClientContactID);
            }
                     
            // The row key is bound without a HasValue check, unlike the two foreign keys around
            // it.
            db.AddInParameter(command, "contactToPhoneEmailID", DbType.Int32, clientContactToPhoneEmail.ContactToPhoneEmailID);
            
            // The same no-value rule applies to a null PhoneEmailID.
            if (!clientContactToPhoneEmail.PhoneEmailID.HasValue)
            {
                db.AddInParameter(command, "phoneEmailID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "phoneEmailID", DbType.Int32, clientContactToPhoneEmail.PhoneEmailID);
            }
          

            return command;
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            #region – GUI Error Message to DB Varible Mapping -
            // Covers every parameter the command binds, so any of the three named in a validation
            // error maps back to its property.
            switch (dbParameter)
            {
                case "clientContactID":
                    return "ClientContactID";

                case "contactToPhoneEmailID":
                    return "ContactToPhoneEmailID";
                
                case "phoneEmailID":
                    return "PhoneEmailID";
                #endregion
                default:
                   throw new ArgumentException(
                       string.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
