/*
 * Builds the UpdatePreFormedHeaderDetail stored-procedure command from a PreFormedHeaderDetail by
 * adding one input parameter per field. It also maps those parameter names back to property names
 * for error reporting. Each optional field is checked first: if it is null or has no value, the
 * parameter is added with a name and type only; otherwise its value is included. The repository
 * passes this same object to HandleSqlException, so every parameter added here needs a matching
 * case in the mapper.
 */
#region References

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class PreFormedHeaderDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<PreFormedHeaderDetail>
    {
        public PreFormedHeaderDetailUpdateFactory()
        {
        }

        /// <summary>
        /// Sixteen parameters are added. Four are not guarded by a null or HasValue check and
        /// always carry the entity's value: lastUpdatedOn, preFormedHeaderDetailID,
        /// preFormedHeaderID and recordID.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, PreFormedHeaderDetail preFormedHeaderDetail)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdatePreFormedHeaderDetail");
            // Strings are tested with == null only, so an empty string counts as present and is
            // sent as a value.
            if (preFormedHeaderDetail.BelongsTo == null)
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, preFormedHeaderDetail.BelongsTo);
            }
            if (preFormedHeaderDetail.DigestCode == null)
            {
                db.AddInParameter(dbCommand, "digestCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "digestCode", DbType.String, preFormedHeaderDetail.DigestCode);
            }
            if (preFormedHeaderDetail.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, preFormedHeaderDetail.LastUpdatedBy);
            }
            db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, preFormedHeaderDetail.LastUpdatedOn);
            db.AddInParameter(dbCommand, "preFormedHeaderDetailID", DbType.Int32, preFormedHeaderDetail.PreFormedHeaderDetailID);
            // Nullable numbers are tested with HasValue. When a value is present, the nullable
            // itself is passed.
            if (!preFormedHeaderDetail.PreFormedHeaderDetailTypeID.HasValue)
            {
                db.AddInParameter(dbCommand, "preFormedHeaderDetailTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "preFormedHeaderDetailTypeID", DbType.Int32, preFormedHeaderDetail.PreFormedHeaderDetailTypeID);
            }
            // CatchWeight is sent as DbType.Currency, a fixed-point money type with four decimal
            // places, so finer fractions do not survive the trip.
            if (!preFormedHeaderDetail.CatchWeight.HasValue)
            {
                // The parameter is named "CatchWeight" here and in the mapper's case; the switch
                // compares strings exactly.
                db.AddInParameter(dbCommand, "CatchWeight", DbType.Currency);
            }
            else
            {
                db.AddInParameter(dbCommand, "CatchWeight", DbType.Currency, preFormedHeaderDetail.CatchWeight);
            }
            if (preFormedHeaderDetail.Product == null)
            {
                db.AddInParameter(dbCommand, "product", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "product", DbType.String, preFormedHeaderDetail.Product);
            }
            db.AddInParameter(dbCommand, "preFormedHeaderID", DbType.Int32, preFormedHeaderDetail.PreFormedHeaderID);
            db.AddInParameter(dbCommand, "recordID", DbType.Int32, preFormedHeaderDetail.RecordID);
            if (!preFormedHeaderDetail.InvoiceGroupID.HasValue)
            {
                db.AddInParameter(dbCommand, "invoiceGroupID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoiceGroupID", DbType.Int32, preFormedHeaderDetail.InvoiceGroupID);
            }
            if (preFormedHeaderDetail.InvoiceBasis == null)
            {
                db.AddInParameter(dbCommand, "invoiceBasis", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoiceBasis", DbType.String, preFormedHeaderDetail.InvoiceBasis);
            }
            if (preFormedHeaderDetail.DetailDesc == null)
            {
                db.AddInParameter(dbCommand, "detailDesc", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "detailDesc", DbType.String, preFormedHeaderDetail.DetailDesc);
            }
            if (preFormedHeaderDetail.StandardRevNo == null)
            {
                db.AddInParameter(dbCommand, "standardRevNo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "standardRevNo", DbType.String, preFormedHeaderDetail.StandardRevNo);
            }
            // SequenceNo and RetestCount are the only parameters sent as DbType.Int16.
            if (!preFormedHeaderDetail.SequenceNo.HasValue)
            {
                db.AddInParameter(dbCommand, "sequenceNo", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "sequenceNo", DbType.Int16, preFormedHeaderDetail.SequenceNo);
            }
            if (!preFormedHeaderDetail.RetestCount.HasValue)
            {
                db.AddInParameter(dbCommand, "retestCount", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "retestCount", DbType.Int16, preFormedHeaderDetail.RetestCount);
            }            
            return dbCommand;
        }

        /// <summary>
        /// HandleSqlException calls this to turn the name before the colon in a validation error
        /// into a property name; for example, "invoiceGroupID" becomes "InvoiceGroupID". Each of
        /// the 16 parameters added above has a case. Matching is case-sensitive, so "catchWeight"
        /// would reach the default.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "belongsTo": return "BelongsTo";
                case "digestCode": return "DigestCode";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "preFormedHeaderDetailID": return "PreFormedHeaderDetailID";
                case "preFormedHeaderDetailTypeID": return "PreFormedHeaderDetailTypeID";
                case "preFormedHeaderID": return "PreFormedHeaderID";
                case "CatchWeight": return "CatchWeight";
                case "recordID": return "RecordID";
                case "product": return "Product";
                case "invoiceGroupID": return "InvoiceGroupID";
                case "invoiceBasis": return "InvoiceBasis";
                case "detailDesc": return "DetailDesc";
                case "standardRevNo": return "StandardRevNo";
                case "sequenceNo": return "SequenceNo";
                case "retestCount": return "RetestCount";
                // An unknown name raises ArgumentException, with the resource text as the message
                // and the name as ParamName. When called from HandleSqlException, this replaces
                // the validation exception.
                default:  throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    } //end of class PreFormedHeaderDetailUpdateFactory

} //end of namespace BraveNor.LIMS.DAL.DataAccess
