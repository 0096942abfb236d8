/*
 * Builds the DeleteClientMapping stored-procedure command from a three-part key and maps that
 * procedure's parameter names back for error reporting. ConstructDeleteCommand copies BelongsTo,
 * ClientID and RecordID from the DeleteClientMappingIdentity into belongsTo, clientID and recordID
 * inputs. ClientMappingRepository.Remove builds that identity and, on a SqlException, hands this
 * factory to HandleSqlException as the name mapper.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
namespace BraveNor.LIMS.DAL.DataAccess
{

    #region ClientMappingDeleteFactory

    /// <summary>
    /// Delete factory for the Clientmapping object.
    /// This class creates database commands for deleting the object.
    /// </summary>
    internal sealed class ClientMappingDeleteFactory : IDeleteFactory<DeleteClientMappingIdentity>, IDbToBusinessEntityNameMapper
    {


        #region IRepositoryDeleteFactory Members
        public DbCommand ConstructDeleteCommand(Database db, DeleteClientMappingIdentity deleteClientMappingIdentity)
        {

            DbCommand dbCommand = db.GetStoredProcCommand("DeleteClientMapping");

            // All three parts are sent without null checks; a null BelongsTo is passed to
            // AddInParameter as the value itself rather than through the value-less overload.
            db.AddInParameter(dbCommand, "belongsTo", DbType.String, deleteClientMappingIdentity.BelongsTo);
            db.AddInParameter(dbCommand, "clientID", DbType.Int32, deleteClientMappingIdentity.ClientID);
            db.AddInParameter(dbCommand, "recordID", DbType.Int32, deleteClientMappingIdentity.RecordID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            switch (dbParameter)
            {
                case "belongsTo":
                    // Names are returned in their lower-case parameter spelling, so a validation
                    // error on belongsTo is reported as belongsTo.
                    return "belongsTo";
                case "clientID":
                    return "clientID";
                case "recordID":
                    return "recordID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

            }

        }
        #endregion
    }
    #endregion // ClientMappingDeleteFactory
}
