/*
 * Builds the InsertClientMapping command from a ClientMapping and maps its parameter names to
 * ClientMapping properties. Every value, ClientID and RecordID included, comes from the caller, so
 * no output parameter is added and SetNewID has nothing to read back. ClientMappingRepository.Add
 * uses this factory both to build the command and, on a SqlException, as the mapper that names the
 * failing property.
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
    /// <summary>
    /// Summary description for ClientMappingInsertFactory
    /// </summary>
    internal sealed class ClientMappingInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ClientMapping>
    {

        #region IRepositoryInsertFactory Members

        public DbCommand ConstructInsertCommand(Database db, ClientMapping clientMapping)
        {

            DbCommand dbCommand = db.GetStoredProcCommand("InsertClientMapping");

            // BelongsTo and LastUpdatedOn use the value-less overload when null, while clientID
            // and recordID are always sent with the entity's values.
            if (clientMapping.BelongsTo == null)
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, clientMapping.BelongsTo);
            }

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
        /// Leaves clientMapping unchanged, since ConstructInsertCommand adds no output parameter to
        /// read.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ClientMapping clientMapping)
        {

        }


        /// <summary>
        /// Returns property-cased names, e.g. recordID gives RecordID; any other name, or null,
        /// throws ArgumentException with that name as ParamName.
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
        #endregion // IRepositoryInsertFactory Members
    }
}
