namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Globalization;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Create a sql connection and command
    /// to insert an instance of NameValueSetMapping into database.
    /// </summary>
    internal sealed class NameValueSetMappingInsertFactory : IInsertFactory<NameValueSetMapping>
    {
        /// <summary>
        /// Create a NameValueSetMappingInsertFactory object.
        /// </summary>
        public NameValueSetMappingInsertFactory()
        {
        }

        /// <summary>
        /// Create a SqlCommand object for inserting an instance of NameValueSetMapping into database.
        /// </summary>
        /// <param name="db">The Database instance associated with the command.</param>
        /// <param name="nameValueSetMapping">A domain object instance of NameValueSetMapping.</param>
        /// <returns>DbCommand for inserting a domain object of NameValueSetMapping.</returns>
        public DbCommand ConstructInsertCommand(Database db, NameValueSetMapping nameValueSetMapping)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertNameValueSetMapping");

            if (nameValueSetMapping.BelongsTo == null)
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, nameValueSetMapping.BelongsTo);
            }

            db.AddInParameter(dbCommand, "nameValueSetID", DbType.Int32, nameValueSetMapping.NameValueSetID);

            // The new key comes back in this output parameter; SetNewID copies it onto the entity.
            db.AddOutParameter(dbCommand, "nameValueSetMappingID", DbType.Int32, nameValueSetMapping.NameValueSetMappingID);

            // A null RecordID is sent as a parameter with no value, so the procedure always
            // receives recordID.
            if (nameValueSetMapping.RecordID == null)
            {
                db.AddInParameter(dbCommand, "recordID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "recordID", DbType.Int32, nameValueSetMapping.RecordID);
            }

            return dbCommand;
        }

        /// <summary>
        /// Sets the ID property of the newly inserted NameValueSetMapping business entity.
        /// </summary>
        /// <param name="db">The Database instance associated with the command.</param>
        /// <param name="command">The DbCommand to execute.</param>
        /// <param name="nameValueSetMapping">The NameValueSetMapping to insert.</param>
        public void SetNewID(Database db, DbCommand command, NameValueSetMapping nameValueSetMapping)
        {
            nameValueSetMapping.NameValueSetMappingID = (int)db.GetParameterValue(command, "nameValueSetMappingID");
        }

        /// <summary>
        /// Maps databse parameter names to BusinessEntity proeprty names
        /// </summary>
        /// <param name="dbParameter">A dbParameter.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Includes the output key so that an error raised against it can still be mapped; any
            // other name throws ArgumentException.
            switch (dbParameter)
            {
                case "belongsTo":
                    return "BelongsTo";
                case "nameValueSetID":
                    return "NameValueSetID";
                case "nameValueSetMappingID":
                    return "NameValueSetMappingID";
                case "recordID":
                    return "RecordID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
