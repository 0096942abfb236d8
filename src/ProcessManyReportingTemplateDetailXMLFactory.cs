/*
 * Maps one result row to a ReportingTemplateDetail. The rows come from the repository's
 * ProcessManyReportingTemplateDetailXML, which passes this factory to Find together with the
 * selection factory that runs the ProcessManyReportingTemplateDetailXML stored procedure on the
 * XML text. Each column is located by name and copied only when it is not NULL, so NULL columns
 * leave the new object's default values in place.
 */
using System;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state, so the same instance can map every row of the result.
    /// </summary>
    internal class ProcessManyReportingTemplateDetailXMLFactory : IDomainObjectFactory<ReportingTemplateDetail>
    {
        public ReportingTemplateDetail Construct(IDataReader reader)
        {
            ReportingTemplateDetail instance = new ReportingTemplateDetail();

            int ordinal = reader.GetOrdinal("ReportingTemplateDetailID");
            if (!reader.IsDBNull(ordinal))
            {
                instance.ReportingTemplateDetailID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ReportingTemplateID");
            if (!reader.IsDBNull(ordinal))
            {
                instance.ReportingTemplateID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("DetailType");
            if (!reader.IsDBNull(ordinal))
            {
                instance.DetailType = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(ordinal))
            {
                // Sequence is read with GetInt16, matching the Int16 type that the insert, update
                // and search commands give the sequence parameter.
                instance.Sequence = reader.GetInt16(ordinal);
            }

            ordinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinal))
            {
                instance.BelongsTo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordinal))
            {
                instance.RecordID = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Value1");
            if (!reader.IsDBNull(ordinal))
            {
                instance.Value1 = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Value2");
            if (!reader.IsDBNull(ordinal))
            {
                instance.Value2 = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                // Flags comes back as a 32-bit integer, the same type the commands send for it.
                instance.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                instance.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                instance.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                instance.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                instance.LastUpdatedBy = reader.GetString(ordinal);
            }

			// ActionRequired is read here but is not among the parameters the insert or update
			// factories send, so it reaches the entity only through rows like these.
			ordinal = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ordinal))
			{
				instance.ActionRequired = reader.GetString(ordinal);
			}




            // One populated detail is returned per call. The reader is not moved to another row
            // here.
            return instance;
        }
    }
}
