/*
 * Builds an EmailTemplateAndDistributionListDetail from the current row of the result returned for
 * a lookup by ID. It reads the same ten columns as the get-all factory, by name, and copies each
 * non-null value into the new entity.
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
    internal sealed class GetEmailTemplateAndDistributionListDetailByEmailTemplateAndDistributionListDetailIDFactory : IDomainObjectFactory<EmailTemplateAndDistributionListDetail>
    {
        #region Public Methods and Operators

        /// <summary>
        /// Reads only the row the reader is already on. Advancing the reader, and handling an ID
        /// that matched no row, are left to the caller.
        /// </summary>
        public EmailTemplateAndDistributionListDetail Construct(IDataReader reader)
        {
            EmailTemplateAndDistributionListDetail emailTemplateAndDistributionListDetail = new EmailTemplateAndDistributionListDetail();
            int ordinal;
            // Each lookup is by column name, so a missing column makes GetOrdinal fail before any
            // property is read from it.
            ordinal = reader.GetOrdinal("EmailTemplateAndDistributionListDetailID");
            // Null columns are skipped, so the property keeps the value set by the entity's
            // constructor.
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
                // GetInt32 requires the Flags column to hold a 32-bit integer; a column of another
                // type throws instead of being converted.
                emailTemplateAndDistributionListDetail.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // CreatedOn and LastUpdatedOn likewise need date-time columns for GetDateTime to
                // succeed.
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
