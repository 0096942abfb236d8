/*
 * Prepares the InsertObjectDataHistory stored procedure call for a new ObjectDataHistory, reads
 * back the ID the database assigns, and maps parameter names for error reporting. The repository's
 * Add passes this factory and the entity to the base repository's Add. If SQL Server raises a
 * validation error, HandleSqlException uses MapDbParameterToBusinessEntityProperty to name the
 * property that failed. SetNewID reads an output parameter, so it only has a value on the same
 * command after that command has run.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ObjectDataHistoryInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ObjectDataHistory>
    {
        public ObjectDataHistoryInsertFactory()
        {
        }

        public DbCommand ConstructInsertCommand(Database db, ObjectDataHistory objectDataHistory)
        {
            DbCommand command = db.GetStoredProcCommand("InsertObjectDataHistory");

            // A null string property is sent as DBNull.Value, the ADO.NET value for SQL NULL, so
            // the procedure receives NULL for an unset field. An empty string is not null and is
            // sent as an empty value.
            if (objectDataHistory.BelongsTo == null)
                db.AddInParameter(command, "belongsTo", DbType.String , DBNull.Value );
            else
                db.AddInParameter(command, "belongsTo", DbType.String, objectDataHistory.BelongsTo);

            if (objectDataHistory.RecordID == null)
                db.AddInParameter(command, "recordID", DbType.String , DBNull.Value );
            else
                db.AddInParameter(command, "recordID", DbType.String, objectDataHistory.RecordID);

            if (objectDataHistory.FieldName == null)
                db.AddInParameter(command, "fieldName", DbType.String , DBNull.Value );
            else
                db.AddInParameter(command, "fieldName", DbType.String, objectDataHistory.FieldName);

            db.AddInParameter(command, "fieldDataType", DbType.Int32, objectDataHistory.FieldDataType);

            if (objectDataHistory.FieldValue == null)
                db.AddInParameter(command, "fieldValue", DbType.String , DBNull.Value );
            else
                db.AddInParameter(command, "fieldValue", DbType.String, objectDataHistory.FieldValue);

            if (objectDataHistory.Reason == null)
                db.AddInParameter(command, "reason", DbType.String , DBNull.Value );
            else
                db.AddInParameter(command, "reason", DbType.String, objectDataHistory.Reason);

            if (objectDataHistory.Flags == null)
                db.AddInParameter(command, "flags", DbType.Int32 , DBNull.Value );
            else
                db.AddInParameter(command, "flags", DbType.Int32, objectDataHistory.Flags);

            if (objectDataHistory.CreatedFrom == null)
                db.AddInParameter(command, "createdFrom", DbType.String , DBNull.Value );
            else
                db.AddInParameter(command, "createdFrom", DbType.String, objectDataHistory.CreatedFrom);

            if (objectDataHistory.CreatedOn == null)
                db.AddInParameter(command, "createdOn", DbType.DateTime , DBNull.Value );
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, objectDataHistory.CreatedOn);

            if (objectDataHistory.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String , DBNull.Value );
            else
                db.AddInParameter(command, "createdBy", DbType.String, objectDataHistory.CreatedBy);

            // The size of 8 bytes fits the Int64 output parameter that the procedure fills with
            // the new row's ID.
            db.AddOutParameter(command, "objectDataHistoryID", DbType.Int64, 8);

            return command;
        }

        public void SetNewID(Database db, DbCommand command, ObjectDataHistory objectDataHistory)
        {
            // The value is cast straight to long, so it must be a non-null 64-bit integer once the
            // command has run, or the cast throws.
            long objectDataHistoryID = (long)db.GetParameterValue(command, "ObjectDataHistoryID");
            objectDataHistory.ObjectDataHistoryID = objectDataHistoryID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names come from the part of a validation error message before the colon; for
            // 'reason:too long', HandleSqlException gets 'Reason' here. Matching is case-sensitive
            // and covers all eleven names used in the command, the output ID included.
            switch (dbParameter)
            {
                case "objectDataHistoryID": return "ObjectDataHistoryID";
                case "belongsTo": return "BelongsTo";
                case "recordID": return "RecordID";
                case "fieldName": return "FieldName";
                case "fieldDataType": return "FieldDataType";
                case "fieldValue": return "FieldValue";
                case "reason": return "Reason";
                case "flags": return "Flags";
                case "createdFrom": return "CreatedFrom";
                case "createdOn": return "CreatedOn";
                case "createdBy": return "CreatedBy";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
