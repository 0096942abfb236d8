/*
 * Prepares the UpdateObjectDataHistory stored procedure call that writes an ObjectDataHistory's
 * values to its existing row, and maps that procedure's parameter names back to property names.
 * The repository's Save creates it. When a SqlException arrives, Save hands it to
 * HandleSqlException, which uses the mapper to report which property failed validation. Unlike the
 * insert factory, it has no output parameter: the row to change is chosen by the
 * ObjectDataHistoryID the entity already holds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ObjectDataHistoryUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ObjectDataHistory>
    {
        public ObjectDataHistoryUpdateFactory()
        {
        }

        public DbCommand ConstructUpdateCommand(Database db, ObjectDataHistory objectDataHistory)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateObjectDataHistory");

            // The ID selects the row the procedure changes, so the entity must carry the ID it was
            // read with, or the one SetNewID gave it on insert.
            db.AddInParameter(command, "objectDataHistoryID", DbType.Int64, objectDataHistory.ObjectDataHistoryID);

            // As in the insert factory, a null property becomes DBNull.Value. Clearing a property
            // on the entity therefore sends SQL NULL for that column instead of leaving the
            // parameter out.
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

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive: only the eleven camel-case names added above map. A
            // message such as 'flags:out of range' yields 'Flags', while 'Flags:out of range'
            // would throw ArgumentException.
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
