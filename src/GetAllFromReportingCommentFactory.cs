/*
 * Maps the row the data reader is currently on into a new ReportingComment. Each named column is
 * copied into the property of the same name, and any column whose value is NULL is skipped. The
 * method never calls Read, so the caller advances the reader and disposes it. Columns are found by
 * name, so the result set must contain every column listed here, or GetOrdinal throws.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetAllFromReportingCommentFactory : IDomainObjectFactory<ReportingComment>
    {
        public ReportingComment Construct(IDataReader reader)
        {
            // A new entity is created for each row. A NULL column leaves its property at whatever
            // value the ReportingComment constructor gives it.
            ReportingComment reportingComment = new ReportingComment();
            // Reused for every column: the index is looked up once, checked for NULL, then passed
            // to the typed getter.
            int ordinal;

            ordinal = reader.GetOrdinal("ReportingCommentID");
            if (!reader.IsDBNull(ordinal)) reportingComment.ReportingCommentID = reader.GetInt64(ordinal);
            ordinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinal)) reportingComment.BelongsTo = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordinal)) reportingComment.RecordID = reader.GetInt64(ordinal);
            ordinal = reader.GetOrdinal("SecondRecordID");
            if (!reader.IsDBNull(ordinal)) reportingComment.SecondRecordID = reader.GetInt64(ordinal);
            ordinal = reader.GetOrdinal("Efficiency");
            if (!reader.IsDBNull(ordinal)) reportingComment.Efficiency = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("Evaluation");
            if (!reader.IsDBNull(ordinal)) reportingComment.Evaluation = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("Comment");
            if (!reader.IsDBNull(ordinal)) reportingComment.Comment = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("ItemOrder");
            // ItemOrder is read with GetInt16, so the column must come back as a 16-bit integer
            // for this getter to succeed.
            if (!reader.IsDBNull(ordinal)) reportingComment.ItemOrder = reader.GetInt16(ordinal);
            ordinal = reader.GetOrdinal("CommentTitle");
            if (!reader.IsDBNull(ordinal)) reportingComment.CommentTitle = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("TranslatedComment");
            if (!reader.IsDBNull(ordinal)) reportingComment.TranslatedComment = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal)) reportingComment.Flags = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal)) reportingComment.CreatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal)) reportingComment.CreatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal)) reportingComment.LastUpdatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal)) reportingComment.LastUpdatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("Condition");
            if (!reader.IsDBNull(ordinal)) reportingComment.Condition = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("ConditionColour");
            if (!reader.IsDBNull(ordinal)) reportingComment.ConditionColour = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("FinalConditionColour");
            if (!reader.IsDBNull(ordinal)) reportingComment.FinalConditionColour = reader.GetString(ordinal);

            // Returned even when every column was NULL, so the caller always gets a non-null
            // object.
            return reportingComment;
        }
    }
}
