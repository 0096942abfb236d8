/*
 * Builds the update command for a ReportEventItem through the UpdateReportEventItem procedure, and
 * maps the procedure's parameter names to entity properties for validation errors. Unlike the
 * insert factory, it sends the item's existing ReportEventItemID as an ordinary input. It has no
 * output parameter and no key read-back, so building the command leaves the entity unchanged. Null
 * optional fields become parameters declared without a value, which keeps the same parameter set
 * for every item.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ReportEventItemUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ReportEventItem>
    {
        #region Constructors 

        public ReportEventItemUpdateFactory() { }

        #endregion

        #region Interface members 

        public DbCommand ConstructUpdateCommand(Database db, ReportEventItem reportEventItem)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateReportEventItem"); 

            // The key is taken from the item as it is, so the item must already carry its ID, for
            // example one set by the insert factory's SetNewID.
            db.AddInParameter(cmd, "reportEventItemID", DbType.Int32, reportEventItem.ReportEventItemID);
            db.AddInParameter(cmd, "reportEventID", DbType.Int32, reportEventItem.ReportEventID);
            db.AddInParameter(cmd, "reportBatchEventID", DbType.Int32, reportEventItem.ReportBatchEventID);

            // Each nullable field below follows the same pattern: it is declared without a value
            // when null and otherwise passed with its value. CreatedBy and CreatedOn are sent on
            // update as well.
            if (reportEventItem.BelongsTo == null)
            {
                db.AddInParameter(cmd, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "belongsTo", DbType.String, reportEventItem.BelongsTo);
            }
            if (reportEventItem.RecordID == null)
            {
                db.AddInParameter(cmd, "recordID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(cmd, "recordID", DbType.Int64, reportEventItem.RecordID);
            }
            if (reportEventItem.Flags == null)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, reportEventItem.Flags);
            }
            if (reportEventItem.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, reportEventItem.CreatedBy);
            }
            if (reportEventItem.CreatedOn == null)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, reportEventItem.CreatedOn);
            }
            if (reportEventItem.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, reportEventItem.LastUpdatedBy);
            }
            if (reportEventItem.LastUpdatedOn == null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, reportEventItem.LastUpdatedOn);
            }
 
            // The command is returned without being run.
            return cmd; 
        }

        #endregion

        #region IDbToBusinessEntityNameMapper implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Uses the same name table as the insert factory, but here reportEventItemID is an
            // input. Matching is case-sensitive, so "ReportEventItemID" throws.
            switch (dbParameter)
            { 
                case "reportEventItemID":
                    return "ReportEventItemID";
                case "reportEventID":
                    return "ReportEventID";
                case "reportBatchEventID":
                    return "ReportBatchEventID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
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
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
