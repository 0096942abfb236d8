/*
 * Builds one ReportingTemplateDetail from the current row of a data reader that is already
 * positioned on a row. Each of the thirteen columns is found by name, checked for DB null, and
 * read with a typed getter into the property of the same name. A null column leaves that property
 * at whatever a new entity holds by default. The method never calls Read, so moving between rows
 * belongs to whoever drives it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields, so an instance keeps nothing from one row to the next.
    /// </summary>
    internal class GetAllFromReportingTemplateDetailFactory : IDomainObjectFactory<ReportingTemplateDetail>
    {
        #region IDomainObjectFactory Members

        public ReportingTemplateDetail Construct(IDataReader reader)
        {
            ReportingTemplateDetail reportingTemplateDetail = new ReportingTemplateDetail();

            // Looking columns up by name makes the mapping independent of column order, but
            // GetOrdinal throws if the result set lacks any of these names.
            int ReportingTemplateDetailIDColumnIndex = reader.GetOrdinal("ReportingTemplateDetailID");
            // The null check must come before the typed read, because typed getters throw on a DB
            // null rather than returning a default.
            if (!(reader.IsDBNull(ReportingTemplateDetailIDColumnIndex)))
            {
                reportingTemplateDetail.ReportingTemplateDetailID = reader.GetInt32(ReportingTemplateDetailIDColumnIndex);
            }

            int ReportingTemplateIDColumnIndex = reader.GetOrdinal("ReportingTemplateID");
            if (!(reader.IsDBNull(ReportingTemplateIDColumnIndex)))
            {
                reportingTemplateDetail.ReportingTemplateID = reader.GetInt32(ReportingTemplateIDColumnIndex);
            }

            int DetailTypeColumnIndex = reader.GetOrdinal("DetailType");
            if (!(reader.IsDBNull(DetailTypeColumnIndex)))
            {
                reportingTemplateDetail.DetailType = reader.GetString(DetailTypeColumnIndex);
            }

            int SequenceColumnIndex = reader.GetOrdinal("Sequence");
            if (!(reader.IsDBNull(SequenceColumnIndex)))
            {
                // GetInt16 does no conversion, so the Sequence column must hold 16-bit integers;
                // an int or bigint column would make this read throw.
                reportingTemplateDetail.Sequence = reader.GetInt16(SequenceColumnIndex);
            }

            int BelongsToColumnIndex = reader.GetOrdinal("BelongsTo");
            if (!(reader.IsDBNull(BelongsToColumnIndex)))
            {
                reportingTemplateDetail.BelongsTo = reader.GetString(BelongsToColumnIndex);
            }

            int RecordIDColumnIndex = reader.GetOrdinal("RecordID");
            if (!(reader.IsDBNull(RecordIDColumnIndex)))
            {
                // RecordID is read as a string, so the column must hold text, not a number.
                reportingTemplateDetail.RecordID = reader.GetString(RecordIDColumnIndex);
            }

            int Value1ColumnIndex = reader.GetOrdinal("Value1");
            if (!(reader.IsDBNull(Value1ColumnIndex)))
            {
                reportingTemplateDetail.Value1 = reader.GetString(Value1ColumnIndex);
            }

            int Value2ColumnIndex = reader.GetOrdinal("Value2");
            if (!(reader.IsDBNull(Value2ColumnIndex)))
            {
                reportingTemplateDetail.Value2 = reader.GetString(Value2ColumnIndex);
            }

            int FlagsColumnIndex = reader.GetOrdinal("Flags");
            if (!(reader.IsDBNull(FlagsColumnIndex)))
            {
                // Flags is copied as one whole 32-bit integer; no bits are interpreted here.
                reportingTemplateDetail.Flags = reader.GetInt32(FlagsColumnIndex);
            }

            int CreatedOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(CreatedOnColumnIndex)))
            {
                reportingTemplateDetail.CreatedOn = reader.GetDateTime(CreatedOnColumnIndex);
            }

            int CreatedByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(CreatedByColumnIndex)))
            {
                reportingTemplateDetail.CreatedBy = reader.GetString(CreatedByColumnIndex);
            }

            int LastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!(reader.IsDBNull(LastUpdatedOnColumnIndex)))
            {
                reportingTemplateDetail.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnColumnIndex);
            }

            int LastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!(reader.IsDBNull(LastUpdatedByColumnIndex)))
            {
                reportingTemplateDetail.LastUpdatedBy = reader.GetString(LastUpdatedByColumnIndex);
            }

            // The entity is returned even when every column was null, so each call yields an
            // object, never null.
            return reportingTemplateDetail;
        }//Method - Construct

        #endregion
    }//Class - GetAllFromReportingTemplateDetailFactory
}//Namespace
