/*
 * Reads one row of the detail search result into a WorkCenterJobTrackingDetail, including an
 * RCount column alongside the detail's own fields. Each of the eight columns is looked up by name
 * and skipped when it is DBNull. Otherwise it is read with the getter that matches the property
 * type. The reader is not advanced here: the caller steps through the rows and calls Construct
 * once per row.
 */
using System;
using System.Text;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetWorkCenterJobTrackingDetailSearchFactory : IDomainObjectFactory<WorkCenterJobTrackingDetail>
    {
        #region IDomainObjectFactory implementation

        public WorkCenterJobTrackingDetail Construct(IDataReader reader)
        {
            WorkCenterJobTrackingDetail item = new WorkCenterJobTrackingDetail();

            int ordinal;

			// The search result must include RCount. GetOrdinal throws if any named column is
			// missing, so this factory fits only result sets that carry every column listed here.
			ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
            {
                // RCount is read as a 32-bit integer and stays unset on the entity when the column
                // is null.
                item.RCount = reader.GetInt32(ordinal);
            }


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
                // A null UpdatedOn column leaves the property without a value. The update factory
                // later checks that property with HasValue before adding its parameter.
                item.UpdatedOn = reader.GetDateTime(ordinal);
            }


			ordinal = reader.GetOrdinal("UpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.UpdatedBy = reader.GetString(ordinal);
            }

            // The entity is returned whether or not any column had data, so a row of nulls still
            // yields an object.
            return item;
        }

        #endregion
    }
}
