/*
 * Builds an EmailTemplateAndDistributionListDetail from the current row of a search result.
 * Besides the ten entity columns read by the other factories, it first reads RCount into the
 * property of that name, so it only fits result sets that include that column.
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
    internal class GetEmailTemplateAndDistributionListDetailSearchFactory : IDomainObjectFactory<EmailTemplateAndDistributionListDetail>
    {
        #region Public Methods and Operators

        /// <summary>
        /// Runs once per row, with the reader already positioned; it does not advance the reader.
        /// </summary>
        public EmailTemplateAndDistributionListDetail Construct(IDataReader reader)
        {
            EmailTemplateAndDistributionListDetail emailTemplateAndDistributionListDetail = new EmailTemplateAndDistributionListDetail();
            int ordinal;
            // RCount is read first and by name. A result set without it makes GetOrdinal fail
            // before any other column is read, so this factory cannot read result sets that lack
            // the column.
            ordinal = reader.GetOrdinal("RCount");
            // A null RCount leaves the property at its constructor default, the same rule every
            // column below follows.
            if (!reader.IsDBNull(ordinal))
            {
                emailTemplateAndDistributionListDetail.RCount = reader.GetInt32(ordinal);
            }

            // From here on, the column list and types match the get-all factory, ID first.
            ordinal = reader.GetOrdinal("EmailTemplateAndDistributionListDetailID");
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

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                // Flags uses GetInt32 and the two dates use GetDateTime, so those columns must
                // have exactly those types or the getter throws.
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
