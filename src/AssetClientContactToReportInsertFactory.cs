/*
 * Builds the stored-procedure command that inserts one AssetClientContactToReport row, then copies
 * the database-generated key back onto the entity. ConstructInsertCommand turns each nullable
 * entity property into a named input parameter and adds one Int32 output parameter for the new
 * key. The caller executes that command and then passes the same command and entity to SetNewID,
 * so the two methods must be used in that order on one command.
 * MapDbParameterToBusinessEntityProperty turns the camelCase parameter names used here back into
 * entity property names, so a database validation error that names a parameter can be reported
 * against the property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct insert command for <see cref="AssetClientContactToReport"/>.
    /// </summary>
    internal sealed class AssetClientContactToReportInsertFactory
        : IInsertFactory<AssetClientContactToReport>
        , IDbToBusinessEntityNameMapper
    {
        #region Implementation of IInsertFactory

        /// <summary>
        /// Construct a command to insert an item.
        /// </summary>
        /// <param name="db">Microsoft Data Access Application Block Database 
        /// object</param>
        /// <param name="assetClientContactToReport">The item to insert.</param>
        /// <returns> DbCommand: The construct database command to be executed.
        /// </returns>
        /// <remarks>
        /// A DbCommand is returned so that derived repositories can construct
        /// SQL- ( or ADO- ) specific commands, such as a 
        /// System.Data.SqlClient.SqlCommand,
        /// that can be handled by the a factory derived from
        /// <see cref="IDomainObjectFactory{T}"/>.
        /// </remarks>
        /// <example>
        /// <code>
        /// private class OrderInsertFactory
        ///     : IInsertFactory<Order>
        /// {
        ///     public DbCommand ConstructInsertCommand(Database db, Order order)
        ///     {
        ///          DbCommand cmd =
        ///              db.GetSqlStringCommand(
        ///                "INSERT dbo.Order(OrderID, OrderDate, CompletionDate) 
        ///                       VALUES (@orderId, @dtOrder, @dtCompletion)");
        ///          db.AddInParameter(
        ///              cmd, "@orderId", DbType.Int32, order.OrderID);
        ///          db.AddInParameter(
        ///              cmd, "@dtOrder", DbType.DateTime, order.OrderDate);
        ///          db.AddInParameter(
        ///              cmd,"@dtCompletion",DbType.DateTime,order.CompletionDate);
        ///          return cmd;
        /// }
        /// </code>
        /// </example>
        public DbCommand ConstructInsertCommand(
            Database db, AssetClientContactToReport assetClientContactToReport)
        {
            // The command calls the InsertAssetClientContactToReport procedure with parameters
            // bound by name. Each name added below must also appear as a case in
            // MapDbParameterToBusinessEntityProperty, or an error raised against it cannot be
            // mapped.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertAssetClientContactToReport");
            
            // Every property follows the same pattern. The parameter is added in both branches, so
            // the command always carries all eleven inputs in the same order, but the value
            // argument is supplied only when the property is not null.
            if (assetClientContactToReport.BelongsTo == null) 
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            } 
            else 
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, assetClientContactToReport.BelongsTo);
            }
            
            if (assetClientContactToReport.RecordID == null) 
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String);
            } 
            else 
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String, assetClientContactToReport.RecordID);
            }
            
            if (assetClientContactToReport.ClientContactID == null) 
            {
                db.AddInParameter(dbCommand, "clientContactID", DbType.Int32);
            } 
            else 
            {
                db.AddInParameter(dbCommand, "clientContactID", DbType.Int32, assetClientContactToReport.ClientContactID);
            }
            
            if (assetClientContactToReport.ReportID == null) 
            {
                db.AddInParameter(dbCommand, "reportID", DbType.Int32);
            } 
            else 
            {
                db.AddInParameter(dbCommand, "reportID", DbType.Int32, assetClientContactToReport.ReportID);
            }
            
            // DbType.Int16 declares a 16-bit parameter for SequenceNo, the same width the row
            // factory uses when it reads SequenceNo back with GetInt16.
            if (assetClientContactToReport.SequenceNo == null) 
            {
                db.AddInParameter(dbCommand, "sequenceNo", DbType.Int16);
            } 
            else 
            {
                db.AddInParameter(dbCommand, "sequenceNo", DbType.Int16, assetClientContactToReport.SequenceNo);
            }
            
            if (assetClientContactToReport.Active == null) 
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            } 
            else 
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, assetClientContactToReport.Active);
            }
            
            if (assetClientContactToReport.Flags == null) 
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            } 
            else 
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, assetClientContactToReport.Flags);
            }
            
            if (assetClientContactToReport.CreatedBy == null) 
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            } 
            else 
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, assetClientContactToReport.CreatedBy);
            }
            
            // DateTime values are handed over exactly as they are held on the entity; no time-zone
            // or precision conversion happens here.
            if (assetClientContactToReport.CreatedOn == null) 
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            } 
            else 
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, assetClientContactToReport.CreatedOn);
            }
            
            if (assetClientContactToReport.LastUpdatedBy == null) 
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            } 
            else 
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, assetClientContactToReport.LastUpdatedBy);
            }
            
            if (assetClientContactToReport.LastUpdatedOn == null) 
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            } 
            else 
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, assetClientContactToReport.LastUpdatedOn);
            }
            
            // The output parameter receives the generated key, and 4 is the byte width of an
            // Int32. Its camelCase name matches the inputs, and the mapper below maps it to
            // AssetClientContactToReportID.
            db.AddOutParameter(
                dbCommand, 
                "assetClientContactToReportID", 
                DbType.Int32, 
                4);

            // The command is returned without being executed; the caller runs it and then passes
            // it to SetNewID.
            return dbCommand;
        }

        /// <summary>
        /// Set the new key on the newly-inserted object.
        /// </summary>
        /// <param name="db">Microsoft Data Access Application Block Database 
        /// object.</param>
        /// <param name="command">The database command that inserted the item 
        /// and contains outbound parameters.</param>
        /// <param name="assetClientContactToReport">The newly inserted item.</param>
        public void SetNewID(
            Database db,
            DbCommand command,
            AssetClientContactToReport assetClientContactToReport)
        {
            // Reads the output value from the command after it has run and unboxes it to int. The
            // cast needs a boxed Int32, so a DBNull value would throw InvalidCastException instead
            // of setting the key.
            int newID = (int)db.GetParameterValue(command, "AssetClientContactToReportID");
            // The key is written onto the instance that was passed in, so the caller's own object
            // now carries its database identity. For example, an output value of 57 sets
            // AssetClientContactToReportID to 57.
            assetClientContactToReport.AssetClientContactToReportID = newID;
        }

        #endregion Implementation of IInsertFactory

        #region Implementation of IDbToBusinessEntityNameMapper

        /// <summary>
        /// Map a database parameter to the equivalent business entity property
        /// name.
        /// </summary>
        /// <param name="dbParameter">The database parameter to map.</param>
        public string MapDbParameterToBusinessEntityProperty(
            string dbParameter)
        {
            // Matching is ordinal and case-sensitive, so only the exact camelCase names used when
            // building the command are recognised. For example, "reportID" returns "ReportID",
            // while "ReportID" falls to the default.
            switch (dbParameter)
            {
                case "assetClientContactToReportID":
                    return "AssetClientContactToReportID";
                    
                case "belongsTo":
                    return "BelongsTo";
                    
                case "recordID":
                    return "RecordID";
                    
                case "clientContactID":
                    return "ClientContactID";
                    
                case "reportID":
                    return "ReportID";
                    
                case "sequenceNo":
                    return "SequenceNo";
                    
                case "active":
                    return "Active";
                    
                case "flags":
                    return "Flags";
                    
                case "createdBy":
                    return "CreatedBy";
                    
                case "createdOn":
                    return "CreatedOn";
                    
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                    
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                    
                default:
                    // An unknown name raises ArgumentException with the name as ParamName. When
                    // this is called while a validation error is being handled, this exception
                    // propagates in place of the validation error.
                    throw new ArgumentException(
                        String.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion Implementation of IDbToBusinessEntityNameMapper
    }
}
