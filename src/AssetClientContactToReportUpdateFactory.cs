/*
 * Builds the stored-procedure command that updates an existing AssetClientContactToReport row, and
 * maps its parameter names back to entity properties. The entity's key is bound first and
 * unconditionally to select the row. It is followed by the same eleven nullable fields as the
 * insert command, each added with or without a value depending on whether the property is null.
 * The mapper recognises exactly those twelve camelCase names, so a validation error that the
 * procedure raises against any of them is reported under the matching property name.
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
    /// Construct update command for <see cref="AssetClientContactToReport"/>.
    /// </summary>
    internal class AssetClientContactToReportUpdateFactory
        : IDbToBusinessEntityNameMapper
        , IUpdateFactory<AssetClientContactToReport>
    {
        #region Implementation of IUpdateFactory
        /// <summary>
        /// Construct command to update the specified item.
        /// </summary>
        /// <param name="db">Microsoft Data Access Application Block Database 
        /// object</param>
        /// <param name="assetClientContactToReport">Item to update.</param>
        public DbCommand ConstructUpdateCommand(
            Database db, AssetClientContactToReport assetClientContactToReport)
        {
            // Unlike the insert command, no output parameter is added: the key is already known,
            // and the entity is not modified here.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateAssetClientContactToReport");
                        
            // The key is the only input bound without a null check, and it comes first. It selects
            // which row the procedure changes, not a value to store.
            db.AddInParameter(dbCommand, "assetClientContactToReportID", DbType.Int32, assetClientContactToReport.AssetClientContactToReportID); 
            
            // A null property adds the parameter with no value, so every field is always present
            // and the parameter list is the same for every entity.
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
            
            // SequenceNo uses Int16, the same width the insert command and the row factory use.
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
            
            // CreatedBy and CreatedOn are sent on update as well; whether the procedure keeps or
            // overwrites them is not decided in this method.
            if (assetClientContactToReport.CreatedBy == null) 
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            } 
            else 
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, assetClientContactToReport.CreatedBy);
            }
            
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

            // This method only builds the command; executing it is left to the caller.
            return dbCommand;
        }
        #endregion Implementation of IUpdateFactory

        #region Implementation of IDbToBusinessEntityNameMapper
        /// <summary>
        /// Map a database parameter to the equivalent business entity property
        /// name.
        /// </summary>
        /// <param name="dbParameter">The database parameter to map.</param>
        public string MapDbParameterToBusinessEntityProperty(
            string dbParameter)
        {
            // Matching is case-sensitive against the names used above. For example,
            // "lastUpdatedOn" returns "LastUpdatedOn".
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
                    // Any other name throws ArgumentException with the unmatched name as
                    // ParamName.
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
