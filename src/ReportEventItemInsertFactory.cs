/*
 * Builds the insert command for a ReportEventItem and afterwards reads the generated key back.
 * ConstructInsertCommand adds one input parameter per stored field, declaring each nullable field
 * without a value when it is null, plus an output parameter for the new ID. SetNewID then reads
 * that output value into the entity, so it only gives a result after the command has run. The
 * mapper translates parameter names found in database validation messages into property names.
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
    internal sealed class ReportEventItemInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ReportEventItem>
    {
        #region Constructors 

        public ReportEventItemInsertFactory() { }

        #endregion

        #region Interface members 

        /// <summary>
        /// The item's own ReportEventItemID is not sent as an input; the key comes back through the
        /// output parameter instead.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ReportEventItem reportEventItem)
        {
            DbCommand cmd = db.GetStoredProcCommand("InsertReportEventItem"); 

            // These two IDs are passed directly with no null check, unlike the fields that follow.
            db.AddInParameter(cmd, "reportEventID", DbType.Int32, reportEventItem.ReportEventID);
            db.AddInParameter(cmd, "reportBatchEventID", DbType.Int32, reportEventItem.ReportBatchEventID);

            // For a null field, the overload without a value declares the parameter but assigns it
            // nothing. The parameter list therefore has the same entries whichever fields are
            // null.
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

            // A size of 4 matches the four bytes of a 32-bit integer. The parameter's value is
            // only available once the command has executed.
            db.AddOutParameter(cmd, "reportEventItemID", DbType.Int32, 4);
 
            return cmd; 
        }

        // new ID is put in a out parameter, so cannot use the standard form
        public void SetNewID(Database db, DbCommand command, ReportEventItem reportEventItem)
        {
            // The cast to int needs a non-null value, so a DBNull result here throws
            // InvalidCastException.
            int ReportEventItemIDField = (int)db.GetParameterValue(command, "ReportEventItemID");
            reportEventItem.ReportEventItemID = ReportEventItemIDField;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers the output key as well as every input. A validation message such as
            // "createdBy:..." is therefore reported against CreatedBy.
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
