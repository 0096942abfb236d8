/*
 * Builds the insert command for a client-contact-to-phone/email link and writes the generated key
 * back onto the entity. ConstructInsertCommand binds both foreign keys directly and declares
 * contactToPhoneEmailID as an output parameter. Once the command has executed, SetNewID reads that
 * output under the same name into ContactToPhoneEmailID. The mapper turns parameter names from
 * validation errors into property names.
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
    internal sealed class ClientContactToPhoneEmailInsertFactory : IDbToBusinessEntityNameMapper, 
        IInsertFactory<ClientContactToPhoneEmail> 
    {
        
        #region IInsertFactory Members
        public DbCommand ConstructInsertCommand(
            Database db, ClientContactToPhoneEmail clientContactToPhoneEmail)
        {

            DbCommand command = db.GetStoredProcCommand("InsertClientContactToPhoneEmail");


            // Unlike the address insert factory, neither key is checked for a value before
            // binding.
            db.AddInParameter(command, "clientContactID", DbType.Int32, clientContactToPhoneEmail.ClientContactID);

            db.AddInParameter(command, "phoneEmailID", DbType.Int32, clientContactToPhoneEmail.PhoneEmailID);

            // SetNewID reads this parameter back under the same name, so the two strings must stay
            // identical.
            db.AddOutParameter(command, "contactToPhoneEmailID", DbType.Int32, clientContactToPhoneEmail.ContactToPhoneEmailID);

            return command;

          }
        #endregion

        
        #region IInsertFactory Members
        
        #region SetNewID
        
        /// <summary>
        /// Call this only after the command has executed. Unboxing a NULL output through the int
        /// cast throws InvalidCastException.
        /// </summary>
        public void SetNewID(Database db, DbCommand command,
            ClientContactToPhoneEmail clientContactToPhoneEmail)
        {
            int newID;
            newID = (int)db.GetParameterValue(command, "contactToPhoneEmailID");
            clientContactToPhoneEmail.ContactToPhoneEmailID = newID;
        }
        
        #endregion 
        #endregion


        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            #region – GUI Error Message to DB Varible Mapping -
            // Covers all three parameters, including the output key, so any of them named in a
            // validation error maps to its property.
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
