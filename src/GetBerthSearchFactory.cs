/*
 * Builds one Berth from a row of the berth search result. Each column is matched by name, and SQL
 * NULLs are skipped. Besides the berth columns, every row must carry an RCount column, stored on
 * the entity's RCount. GetOrdinal throws when that or any other column is absent. Each getter
 * requires the matching SQL type, for example GetInt16 for OrderNumber.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetBerthSearchFactory : IDomainObjectFactory <Berth>
    {
        /// <summary>
        /// The reader must already be on a row, and this method does not advance it.
        /// </summary>
        public Berth Construct(IDataReader reader)
        {
            Berth berth = new Berth();

            // RCount is read first and only when non-NULL, as a 32-bit integer.
            int rcountOrdinal = reader.GetOrdinal("RCount");

            if (!reader.IsDBNull(rcountOrdinal))
            {
                berth.RCount = reader.GetInt32(rcountOrdinal);
            }

            int activeOrdinal = reader.GetOrdinal("Active");

            // A NULL Active column leaves Active unset, and a bit column becomes a nullable bool.
            if (!reader.IsDBNull(activeOrdinal))
            {
                berth.Active = new Nullable<bool>(reader.GetBoolean(activeOrdinal));
            }

            int berthDescriptionOrdinal = reader.GetOrdinal("BerthDescription");

            if (!reader.IsDBNull(berthDescriptionOrdinal))
            {
                berth.BerthDescription = reader.GetString(berthDescriptionOrdinal);
            }

            int berthIDOrdinal = reader.GetOrdinal("BerthID");

            if (!reader.IsDBNull(berthIDOrdinal))
            {
                berth.BerthID = reader.GetInt32(berthIDOrdinal);
            }

            int berthNameOrdinal = reader.GetOrdinal("BerthName");

            if (!reader.IsDBNull(berthNameOrdinal))
            {
                berth.BerthName = reader.GetString(berthNameOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByOrdinal))
            {
                berth.CreatedBy = reader.GetString(createdByOrdinal);
            }

            // Dates are wrapped in nullable DateTime, so a NULL column simply leaves the property
            // unset.
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnOrdinal))
            {
                berth.CreatedOn = new Nullable<DateTime>(reader.GetDateTime(createdOnOrdinal));
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                berth.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                berth.LastUpdatedOn = new Nullable<DateTime>(reader.GetDateTime(lastUpdatedOnOrdinal));
            }

            int loadPortIDOrdinal = reader.GetOrdinal("LoadPortID");

            if (!reader.IsDBNull(loadPortIDOrdinal))
            {
                berth.LoadPortID = reader.GetInt32(loadPortIDOrdinal);
            }

            // OrderNumber requires a smallint column, because it is read with GetInt16.
            int orderNumberOrdinal = reader.GetOrdinal("OrderNumber");

            if (!reader.IsDBNull(orderNumberOrdinal))
            {
                berth.OrderNumber = new Nullable<short>(reader.GetInt16(orderNumberOrdinal));
            }

            return berth;
        }
    }
}
