using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    //
    // Summary:
    //		A factory for updating an existing StatusChangeHistory record in the  database
    //
    //      Provides a database update command that can be used to update an existing StatusChangeHistory record in the 
    //      database.
    //
    //
    internal class StatusChangeHistoryUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<StatusChangeHistory>
    {
        //
        // Summary
        //      Constructor for the factory
        //
        public StatusChangeHistoryUpdateFactory() { }


        //
        // Summary:
        //      Constructs a command that can operate in the data tier to
        //      update an existing StatusChangeHistory record.
        //
        // Parameters:
        //      db - the database object used to construct a command.
        //      StatusChangeHistory - the StatusChangeHistory object to be used by the
        //        command to update an existing record.
        //
        public DbCommand ConstructUpdateCommand(Database db, StatusChangeHistory statusChangeHistory)
        {
            // Parameter names added below must match the stored procedure's names and the keys in
            // MapDbParameterToBusinessEntityProperty.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateStatusChangeHistory");

            // The identifier is always sent, since it selects the row to update.
            db.AddInParameter(dbCommand, "statusChangeHistoryID", DbType.Int32, statusChangeHistory.StatusChangeHistoryID);

            // A null property is added as a parameter with no value, so the procedure still
            // receives every parameter it declares.
            if (statusChangeHistory.TableName == null)
            {
                db.AddInParameter(dbCommand, "tableName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "tableName", DbType.String, statusChangeHistory.TableName);
            }


            // RecordID is a 64-bit value, unlike the 32-bit status identifiers.
            if (statusChangeHistory.RecordID == null)
            {
                db.AddInParameter(dbCommand, "recordID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "recordID", DbType.Int64, statusChangeHistory.RecordID);
            }


            if (statusChangeHistory.FieldName == null)
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String, statusChangeHistory.FieldName);
            }


            if (statusChangeHistory.OldStatusID == null)
            {
                db.AddInParameter(dbCommand, "oldStatusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "oldStatusID", DbType.Int32, statusChangeHistory.OldStatusID);
            }


            if (statusChangeHistory.NewStatusID == null)
            {
                db.AddInParameter(dbCommand, "newStatusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "newStatusID", DbType.Int32, statusChangeHistory.NewStatusID);
            }


            if (statusChangeHistory.ActionedBy == null)
            {
                db.AddInParameter(dbCommand, "actionedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "actionedBy", DbType.String, statusChangeHistory.ActionedBy);
            }


            // ActionedOn is sent as DbType.DateTime, so the value keeps whatever date range and
            // precision that type allows on the server.
            if (statusChangeHistory.ActionedOn == null)
            {
                db.AddInParameter(dbCommand, "actionedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "actionedOn", DbType.DateTime, statusChangeHistory.ActionedOn);
            }


            // The caller owns the command and runs it; this factory only builds it.
            return dbCommand;
        }

        //
        // Summary
        //      Maps the properties of the StatusChangeHistory business entity to the parameters of the stored procedure in LIMS...
        //
        // Parameters
        //      dbParameter - the name of the business entity property to be mapped
        //
        // Returns
        //      The name of the business entity property associated with the database stored procedure
        //
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive, so a name returned by the database in a different case
            // is not found and ends in the ArgumentException below.
            switch(dbParameter)
            {
                case "statusChangeHistoryID":
                    return "StatusChangeHistoryID";
                case "tableName":
                    return "TableName";
                case "recordID":
                    return "RecordID";
                case "fieldName":
                    return "FieldName";
                case "oldStatusID":
                    return "OldStatusID";
                case "newStatusID":
                    return "NewStatusID";
                case "actionedBy":
                    return "ActionedBy";
                case "actionedOn":
                    return "ActionedOn";
            }
            // Raised for any name not listed, including the name of a parameter the procedure
            // declares but this factory never sends.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
