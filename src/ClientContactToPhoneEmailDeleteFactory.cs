/*
 * Builds the stored-procedure command that removes a client contact's phone/email link, keyed by
 * client contact ID and phone/email ID. It also serves as the name mapper for validation errors
 * raised during that delete. ClientContactToPhoneEmailRepository.Remove(int, int?) creates it.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ClientContactToPhoneEmailDeleteFactory : IDeleteFactory<DeleteClientContactToPhoneEmailIdentity>, 
        IDbToBusinessEntityNameMapper
    {

        #region IDeleteFactory Members
        public DbCommand ConstructDeleteCommand(Database db, 
            DeleteClientContactToPhoneEmailIdentity domainObj)
        {

            DbCommand command = db.GetStoredProcCommand("DeleteClientContactToPhoneEmail");
            
            // Both values are bound as Int32 parameters named as the delete procedure expects.
            db.AddInParameter(command, "clientContactID", DbType.Int32, domainObj.ClientContactID);
            db.AddInParameter(command, "phoneEmailID", DbType.Int32, domainObj.PhoneEmailID);
           
            return command;
        }
        #endregion


        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            #region – GUI Error Message to DB Varible Mapping -
            // Only contactToPhoneEmailID has a case, and it comes back in the same lowercase form.
            // Any other name throws ArgumentException.
            switch (dbParameter)
            {

                case "contactToPhoneEmailID":
                    return "contactToPhoneEmailID";
                #endregion
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
