/*
 * Turns the current row of a data reader into a new EmailTemplateAndDistributionListDetail, the
 * row shape produced by the get-all query. Construct reads ten named columns and copies each
 * non-null one into the matching property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Data;
    using System.Data.Common;
    using System.Text;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    #endregion

    /// <summary>
    ///     Factory for creating entity type <see cref="EmailTemplateAndDistributionListDetail" />
    /// </summary>
    internal class GetAllFromEmailTemplateAndDistributionListDetailFactory : IDomainObjectFactory<EmailTemplateAndDistributionListDetail>
    {
        #region Public Methods and Operators

        /// <summary>
        /// The reader must already be positioned on a row. This method never calls Read, so the
        /// caller loops over the rows and calls Construct once per row.
        /// </summary>
        public EmailTemplateAndDistributionListDetail Construct(IDataReader reader)
        {
            EmailTemplateAndDistributionListDetail emailTemplateAndDistributionListDetail = new EmailTemplateAndDistributionListDetail();
            int ordinal;
            // Columns are found by name, so their order in the result set does not matter, but
            // each named column must exist or GetOrdinal fails.
            ordinal = reader.GetOrdinal("EmailTemplateAndDistributionListDetailID");
            // A DBNull column is skipped, which leaves the property at the new entity's default
            // instead of reading it with a typed getter that would fail on null.
            if (!reader.IsDBNull(ordinal))
            {
                emailTemplateAndDistributionListDetail.EmailTemplateAndDistributionListDetailID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinal))
            {
                emailTemplateAndDistributionListDetail.BelongsTo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordinal))
            {
                emailTemplateAndDistributionListDetail.RecordID = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("DetailType");
            if (!reader.IsDBNull(ordinal))
            {
                emailTemplateAndDistributionListDetail.DetailType = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Value");
            if (!reader.IsDBNull(ordinal))
            {
                emailTemplateAndDistributionListDetail.Value = reader.GetString(ordinal);
            }

            // Typed getters need matching column types: Flags must be a 32-bit integer column and
            // the dates must be date-time columns, or the read fails.
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                emailTemplateAndDistributionListDetail.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                emailTemplateAndDistributionListDetail.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                emailTemplateAndDistributionListDetail.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                emailTemplateAndDistributionListDetail.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                emailTemplateAndDistributionListDetail.LastUpdatedBy = reader.GetString(ordinal);
            }

            return emailTemplateAndDistributionListDetail;
        }

        #endregion
    }
}
