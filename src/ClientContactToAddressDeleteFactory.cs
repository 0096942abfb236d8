/*
 * Builds the stored-procedure command that deletes one client-contact-to-address link, found by
 * address ID and client contact ID. It also turns database parameter names from validation errors
 * back into property names. ClientContactToAddressRepository.Remove creates this factory, passes
 * it the delete identity, and hands it to HandleSqlException as the name mapper.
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
    internal sealed class ClientContactToAddressDeleteFactory: IDeleteFactory<DeleteClientContactToAddressIdentity>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory Members

        public DbCommand ConstructDeleteCommand(Database db, DeleteClientContactToAddressIdentity domainObj)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteClientContactToAddress");
           
            // Both keys are bound as Int32 parameters whose names must match the mapper's case
            // labels below, or a validation error that names them cannot be mapped.
            db.AddInParameter(command, "addressID", DbType.Int32, domainObj.AddressID);
            db.AddInParameter(command, "clientContactID", DbType.Int32, domainObj.ClientContactID);
            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            #region – GUI Error Message to DB Varible Mapping -
            // Names with no case throw ArgumentException, with the offending name as the parameter
            // name.
            switch (dbParameter)
            {
                case "clientContactToAddressID":
                    return "clientContactToAddressID";
                case "addressID":
                    return "AddressID";
                case "clientContactID":
                    return "ClientContactID";
                #endregion
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
