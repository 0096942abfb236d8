/*
 * Reads each row returned by the XML batch procedure into a WorkCenterJobTrackingDetail, covering
 * the detail fields plus an ActionRequired text column. This column set differs from the search
 * result: there is no RCount, and ActionRequired must be present or GetOrdinal throws. Each value
 * is assigned only when its column is not DBNull, and the reader is never advanced here.
 */
using System;
using System.Text;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyWorkCenterJobTrackingDetailXMLFactory : IDomainObjectFactory<WorkCenterJobTrackingDetail>
    {
        #region IDomainObjectFactory implementation

        public WorkCenterJobTrackingDetail Construct(IDataReader reader)
        {
            WorkCenterJobTrackingDetail item = new WorkCenterJobTrackingDetail();

            int ordinal;

			// The detail key is read as a 64-bit integer. The procedure must return it under
			// exactly this name, even for rows it has just created or changed.
			ordinal = reader.GetOrdinal("WorkCenterJobTrackingDetailID");
            if (!reader.IsDBNull(ordinal))
            {
                item.WorkCenterJobTrackingDetailID = reader.GetInt64(ordinal);
            }


			ordinal = reader.GetOrdinal("WorkCenterJobTrackingID");
            if (!reader.IsDBNull(ordinal))
            {
                item.WorkCenterJobTrackingID = reader.GetInt64(ordinal);
            }


			ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal))
            {
                item.StatusID = reader.GetInt32(ordinal);
            }


			ordinal = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(ordinal))
            {
                item.IsValid = reader.GetBoolean(ordinal);
            }


			ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                item.Flags = reader.GetInt32(ordinal);
            }


			ordinal = reader.GetOrdinal("UpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.UpdatedOn = reader.GetDateTime(ordinal);
            }


			ordinal = reader.GetOrdinal("UpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.UpdatedBy = reader.GetString(ordinal);
            }


			// ActionRequired is read as a string. When the column is null the assignment is
			// skipped, leaving the property at the entity's initial value.
			ordinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinal))
            {
                item.ActionRequired = reader.GetString(ordinal);
            }

            // One entity is produced per row. The caller collects them into the list returned from
            // the batch call.
            return item;
        }

        #endregion
    }
}
