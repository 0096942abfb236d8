/*
 * Builds the UpdateClientMapping command from a ClientMapping and maps its parameter names to
 * ClientMapping properties for error reporting. ConstructUpdateCommand sends the same four
 * parameters, with the same null handling, as the insert factory. ClientMappingRepository.Save
 * passes this factory to the base Save and, on a SqlException, to HandleSqlException. Unlike the
 * other factories in this namespace, the class is not sealed.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region ClientMappingUpdateFactory
    /// <summary>
    /// Update factory for the ClientMapping object.
    /// This class creates database commands for updating.
    /// </summary>
    internal class ClientMappingUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ClientMapping>
    {

        #region IRepositoryUpdateFactory Members
        public DbCommand ConstructUpdateCommand(Database db, ClientMapping clientMapping)
        {

            DbCommand dbCommand = db.GetStoredProcCommand("UpdateClientMapping");

            // A null BelongsTo or LastUpdatedOn is sent through the value-less overload rather
            // than as a null value.
            if (clientMapping.BelongsTo == null)
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, clientMapping.BelongsTo);
            }

            // clientID and recordID are always sent with the entity's values; which row gets
            // updated is decided by the procedure from these parameters, not here.
            db.AddInParameter(dbCommand, "clientID", DbType.Int32, clientMapping.ClientID);
            if (clientMapping.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, clientMapping.LastUpdatedOn);
            }

            db.AddInParameter(dbCommand, "recordID", DbType.Int32, clientMapping.RecordID);



            return dbCommand;
        }


        /// <summary>
        /// Returns property-cased names, e.g. lastUpdatedOn gives LastUpdatedOn; any other name, or
        /// null, throws ArgumentException with the unknown name as ParamName.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            switch (dbParameter)
            {
                case "belongsTo":
                    return "BelongsTo";
                case "clientID":
                    return "ClientID";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "recordID":
                    return "RecordID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

            }

        }
        #endregion
    }
    #endregion // ClientMappingUpdateFactory
}
