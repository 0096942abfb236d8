using System.Data.Common;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// This class is the concrete implementation of <see cref="IUpdateFactory{T}"/> for ObjectMapping.
    /// The main purpose of this class is to create a <see cref="DbCommand"/> and to prepare it
    /// for exeuction by adding the proper types of <see cref="DbParameter"/>.
    /// </summary>
    internal class ObjectMappingUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ObjectMapping>
    {
        #region IUpdateFactory<ObjectMapping> Members

        /// <summary>
        /// Construct a <see cref="DbCommand"/> that can be used by Enterprise Library functions to update the database.
        /// </summary>
        /// <param name="db">Database used to create the <see cref="DbCommand"/>.</param>
        /// <param name="objectMapping">objectMapping business domain object to update.</param>
        /// <returns>The DbCommand object used to execute this command.</returns>
        public DbCommand ConstructUpdateCommand(Database db, ObjectMapping objectMapping)
        {
            var dbCommand = db.GetStoredProcCommand("UpdateObjectMapping");
            // The identifier chooses the row to update and is always sent; the remaining fields
            // follow the insert rules.
            db.AddInParameter(dbCommand, "objectMappingID", DbType.Int32, objectMapping.ObjectMappingID);
            // A null string is added with no value, leaving null handling to the procedure.
            if (objectMapping.ParentBelongsTo == null)
            {
                db.AddInParameter(dbCommand, "parentBelongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "parentBelongsTo", DbType.String, objectMapping.ParentBelongsTo);
            }

            db.AddInParameter(dbCommand, "parentRecordID", DbType.Int64, objectMapping.ParentRecordID);
            if (objectMapping.ChildBelongsTo == null)
            {
                db.AddInParameter(dbCommand, "childBelongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "childBelongsTo", DbType.String, objectMapping.ChildBelongsTo);
            }

            db.AddInParameter(dbCommand, "childRecordID", DbType.Int64, objectMapping.ChildRecordID);

           
            if (!objectMapping.Active.HasValue)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, objectMapping.Active);
            }


            if (!objectMapping.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, objectMapping.Flags);
            }


            // LastUpdatedOn is sent as the client holds it, so the procedure can compare it with
            // the stored value when it checks for concurrency.
            if (!objectMapping.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, objectMapping.LastUpdatedOn);
            }

            return dbCommand;
        }

        /// <summary>
        /// Maps the name of the <see cref="DbParameter"/> to the business domain object
        /// property name.  This assists in handling exceptions raised by the database.
        /// </summary>
        /// <param name="dbParameter"><see cref="DbParameter"/> name raising the error.</param>
        /// <returns>Business Domain Object property name.</returns>
        /// <exception cref="ArgumentException">A mapping does not exist for this <see cref="DbParameter"/>.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // These names must match those added in ConstructUpdateCommand; any other name throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "objectMappingID":
                    return "ObjectMappingID";
                case "parentBelongsTo":
                    return "ParentBelongsTo";
                case "parentRecordID":
                    return "ParentRecordID";
                case "childBelongsTo":
                    return "ChildBelongsTo";
                case "childRecordID":
                    return "ChildRecordID";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                default:
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                            dbParameter);
            }
        }
        #endregion
    }
}
