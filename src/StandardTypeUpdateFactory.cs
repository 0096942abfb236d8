/*
 * Builds the UpdateStandardType call for an existing StandardType. It sends the same fields as the
 * insert factory, but standardTypeID goes as an input with the entity's current ID. Null nullable
 * fields are declared without a value, while LocationID and StandardTypeID are always sent with
 * theirs. The repository's Save passes this factory in and routes any SqlException through
 * HandleSqlException. That handler consults this mapper only when the error is a user-raised
 * validation error.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class StandardTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<StandardType>
    {
        /// <summary>
        /// Initializes an instance of the <see cref="StandardTypeUpdateFactory" /> class.
        /// </summary>
        public StandardTypeUpdateFactory()
        {
        }

        /// <summary>
        /// With database instance and standardType to create standardType update command
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="standardType">standardType instance</param>
        public DbCommand ConstructUpdateCommand(Database db, StandardType standardType)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateStandardType");

            // Each null check decides only whether a value is attached. The parameter itself is
            // always declared, so the procedure receives all eight parameters on every call.
            if (standardType.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, standardType.CreatedBy);
            }

            if (standardType.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, standardType.CreatedOn);
            }

            if (standardType.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, standardType.Flags);
            }

            if (standardType.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, standardType.LastUpdatedBy);
            }

            if (standardType.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, standardType.LastUpdatedOn);
            }


            // No null branch, so LocationID's current value is always sent.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, standardType.LocationID);
            
            if (standardType.StandardTypeName == null)
            {
                db.AddInParameter(dbCommand, "standardType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "standardType", DbType.String, standardType.StandardTypeName);
            }


            // Sent with whatever value the property holds, so the entity must already carry the ID
            // of the row being updated.
            db.AddInParameter(dbCommand, "standardTypeID", DbType.Int32, standardType.StandardTypeID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // HandleSqlException splits the first SQL error message at ':' and passes the part
            // before it here. For example, 'flags:must be set' yields the property name Flags with
            // the message 'must be set'.
            switch (dbParameter)
            {
                case "createdBy" :
                    return "CreatedBy";
                case "createdOn" :
                    return "CreatedOn";
                case "flags" :
                    return "Flags";
                case "lastUpdatedBy" :
                    return "LastUpdatedBy";
                case "lastUpdatedOn" :
                    return "LastUpdatedOn";
                case "locationID" :
                    return "LocationID";
                case "standardType" :
                    return "StandardType";
                case "standardTypeID" :
                    return "StandardTypeID";
                default:
                    // Unknown names throw, with the raw name as the message. Inside
                    // HandleSqlException, this exception replaces the validation exception.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
