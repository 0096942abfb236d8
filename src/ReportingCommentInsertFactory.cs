/*
 * Builds the InsertReportingComment stored-procedure command from a ReportingComment, then copies
 * the generated ID back onto that entity. Each property becomes an input parameter. When the
 * property is null or has no value, the parameter is added without a value; otherwise it gets the
 * property's value. One output parameter, reportingCommentID, receives the new key, and SetNewID
 * reads it from the same command after the command has run. The mapper turns the camelCase
 * parameter names back into entity property names, which
 * ReportingCommentRepository.HandleSqlException uses to report validation errors against a
 * property.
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
    /// Holds no fields, so the fresh instance the repository creates for each insert carries
    /// nothing over.
    /// </summary>
    internal sealed class ReportingCommentInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ReportingComment>
    {
        #region IInsertFactory Members

        /// <summary>
        /// The entity is only read to bind values; the command is returned without being run, so
        /// running it is up to the caller.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ReportingComment reportingComment)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertReportingComment");

            // Reference-typed properties are tested against null and nullable value types with
            // HasValue; both lead to the value-less overload of AddInParameter.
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
            // Efficiency, Evaluation, Comment, CommentTitle and TranslatedComment are all bound as
            // DbType.String; an empty string is sent as a value, not treated as null.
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
            if (reportingComment.Comment == null)
            {
                db.AddInParameter(dbCommand, "comment", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "comment", DbType.String, reportingComment.Comment);
            }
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
            // CreatedOn and LastUpdatedOn are sent only if the entity has them set; nothing here
            // supplies the current time.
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
            if (!reportingComment.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, reportingComment.LastUpdatedOn);
            }
            // The output parameter sits among the inputs, and its size of 8 is the byte width of
            // an Int64. Its value exists only after the command runs, which is why SetNewID is a
            // separate step.
            db.AddOutParameter(dbCommand, "reportingCommentID", DbType.Int64, 8);
            // Condition and the two colour values are bound after the output parameter, using the
            // same null rule as the inputs above.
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
            // Eighteen parameters in all: seventeen inputs and one output.
            return dbCommand;
        }//Method - ConstructInsertCommand

        /// <summary>
        /// Must run after the insert command has executed, because the output parameter is filled
        /// only then. The value is unboxed straight to long, so a DB null or non-Int64 output makes
        /// the cast throw, and ReportingCommentID is then left unchanged.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ReportingComment reportingComment)
        {
            long newID = (long)db.GetParameterValue(command, "ReportingCommentID");
            reportingComment.ReportingCommentID = newID;
        }//Method - SetNewID

        #endregion
        /// <summary>
        /// Exact, case-sensitive lookup from the parameter names added above to entity properties.
        /// For example, comment returns Comment, while an unknown name such as Comment with a
        /// capital C throws ArgumentException. It covers all eighteen names, including the output
        /// reportingCommentID.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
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
                    // The offending name is passed as the ArgumentException's paramName, so it
                    // appears in the exception.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }//Method - MapDbParameterToBusinessEntityProperty
    }//Class - ReportingCommentInsertFactory
}//Namespace
