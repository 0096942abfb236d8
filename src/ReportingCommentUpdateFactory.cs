/*
 * Builds the UpdateReportingComment stored-procedure command from a ReportingComment and maps its
 * parameter names back to entity properties. The row is identified by reportingCommentID, which is
 * always bound with the entity's value. Every other property is bound as for an insert: with its
 * value when set, or without a value when null. There is no output parameter and no ID write-back,
 * so nothing here changes the entity.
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
    /// <summary>
    /// Holds no state, so the repository can create one per call.
    /// </summary>
    internal class ReportingCommentUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ReportingComment>
    {
        #region IUpdateFactory Members

        /// <summary>
        /// The command is returned without being run; the caller runs it.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ReportingComment reportingComment)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateReportingComment");
            // The key is bound with no null check, unlike every other parameter, so the entity
            // must already carry the ID of the row to change.
            db.AddInParameter(dbCommand, "reportingCommentID", DbType.Int64, reportingComment.ReportingCommentID);
            // Each remaining property follows one rule: a null, or a nullable without a value, is
            // bound through the overload that takes no value, so that parameter gets no value from
            // the entity.
            if (reportingComment.BelongsTo == null)
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, reportingComment.BelongsTo);
            }
            // RecordID and SecondRecordID are bound as DbType.Int64.
            if (!reportingComment.RecordID.HasValue)
            {
                db.AddInParameter(dbCommand, "recordID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "recordID", DbType.Int64, reportingComment.RecordID);
            }
            if (!reportingComment.SecondRecordID.HasValue)
            {
                db.AddInParameter(dbCommand, "secondRecordID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "secondRecordID", DbType.Int64, reportingComment.SecondRecordID);
            }
            if (reportingComment.Efficiency == null)
            {
                db.AddInParameter(dbCommand, "efficiency", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "efficiency", DbType.String, reportingComment.Efficiency);
            }
            if (reportingComment.Evaluation == null)
            {
                db.AddInParameter(dbCommand, "evaluation", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "evaluation", DbType.String, reportingComment.Evaluation);
            }
            // String properties are bound as DbType.String; an empty string counts as set, and
            // only null takes the value-less branch.
            if (reportingComment.Comment == null)
            {
                db.AddInParameter(dbCommand, "comment", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "comment", DbType.String, reportingComment.Comment);
            }
            // ItemOrder is checked with HasValue and bound as DbType.String.
            if (!reportingComment.ItemOrder.HasValue)
            {
                db.AddInParameter(dbCommand, "itemOrder", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "itemOrder", DbType.String, reportingComment.ItemOrder);
            }
            if (reportingComment.CommentTitle == null)
            {
                db.AddInParameter(dbCommand, "commentTitle", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "commentTitle", DbType.String, reportingComment.CommentTitle);
            }
            if (reportingComment.TranslatedComment == null)
            {
                db.AddInParameter(dbCommand, "translatedComment", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "translatedComment", DbType.String, reportingComment.TranslatedComment);
            }
            if (!reportingComment.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, reportingComment.Flags);
            }
            if (reportingComment.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, reportingComment.CreatedBy);
            }
            // CreatedBy and CreatedOn are bound on update just as on insert; nothing here fills
            // them in or leaves them out.
            if (!reportingComment.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, reportingComment.CreatedOn);
            }
            if (reportingComment.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, reportingComment.LastUpdatedBy);
            }
            // LastUpdatedOn is taken from the entity as it is; no current time is supplied here.
            if (!reportingComment.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, reportingComment.LastUpdatedOn);
            }
            // The last three inputs match the insert command's; counting the key, this command
            // carries eighteen input parameters.
            if (reportingComment.Condition == null)
            {
                db.AddInParameter(dbCommand, "condition", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "condition", DbType.String, reportingComment.Condition);
            }
            if (reportingComment.ConditionColour == null)
            {
                db.AddInParameter(dbCommand, "conditionColour", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "conditionColour", DbType.String, reportingComment.ConditionColour);
            }
            if (reportingComment.FinalConditionColour == null)
            {
                db.AddInParameter(dbCommand, "finalConditionColour", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "finalConditionColour", DbType.String, reportingComment.FinalConditionColour);
            }
            return dbCommand;
        }//Method - ConstructUpdateCommand

        #endregion
        /// <summary>
        /// Same exact, case-sensitive table as the insert factory's, so validation errors from the
        /// update name properties the same way. For example, lastUpdatedBy maps to LastUpdatedBy,
        /// and a name not in the table throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Here reportingCommentID names an input, so a validation error on the key maps to
                // ReportingCommentID.
                case "reportingCommentID":
                    return "ReportingCommentID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "secondRecordID":
                    return "SecondRecordID";
                case "efficiency":
                    return "Efficiency";
                case "evaluation":
                    return "Evaluation";
                case "comment":
                    return "Comment";
                case "itemOrder":
                    return "ItemOrder";
                case "commentTitle":
                    return "CommentTitle";
                case "translatedComment":
                    return "TranslatedComment";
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
                case "condition":
                    return "Condition";
                case "conditionColour":
                    return "ConditionColour";
                case "finalConditionColour":
                    return "FinalConditionColour";
                default:
                    // The rejected name is attached as the exception's paramName.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }//Method - MapDbParameterToBusinessEntityProperty
    }//Class - ReportingCommentUpdateFactory
}//Namespace
