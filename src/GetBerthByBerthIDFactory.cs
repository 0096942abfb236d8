/*
 * Builds one Berth from the reader's current row, matching each result column by name and skipping
 * SQL NULLs. GetOrdinal throws if any expected column is missing. Each typed getter expects the
 * matching SQL type: bit for Active, int for BerthID and LoadPortID, datetime for the dates,
 * smallint for OrderNumber. Unlike GetBerthSearchFactory, it neither requires nor reads an RCount
 * column. So the by-ID result set and the search result set are not interchangeable between these
 * two factories.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetBerthByBerthIDFactory : IDomainObjectFactory<Berth>
    {
        /// <summary>
        /// The reader must be positioned on a row already, because only column values are read.
        /// </summary>
        public Berth Construct(IDataReader reader)
        {
            Berth berth = new Berth();

            int activeOrdinal = reader.GetOrdinal("Active");

            // A NULL Active column leaves Active unset rather than false.
            if (!reader.IsDBNull(activeOrdinal))
            {
                if (!reader.IsDBNull(activeOrdinal))
                {
                    berth.Active = new Nullable<bool>(reader.GetBoolean(activeOrdinal));
                }
            }

            int berthDescriptionOrdinal = reader.GetOrdinal("BerthDescription");

            if (!reader.IsDBNull(berthDescriptionOrdinal))
            {
                berth.BerthDescription = reader.GetString(berthDescriptionOrdinal);
            }

            // BerthID and LoadPortID are read as 32-bit integers and assigned only when non-NULL.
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

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnOrdinal))
            {
                if (!reader.IsDBNull(createdOnOrdinal))
                {
                    berth.CreatedOn = new Nullable<DateTime>(reader.GetDateTime(createdOnOrdinal));
                }
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                berth.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                {
                    berth.LastUpdatedOn = new Nullable<DateTime>(reader.GetDateTime(lastUpdatedOnOrdinal));
                }
            }

            int loadPortIDOrdinal = reader.GetOrdinal("LoadPortID");

            if (!reader.IsDBNull(loadPortIDOrdinal))
            {
                berth.LoadPortID = reader.GetInt32(loadPortIDOrdinal);
            }

            // OrderNumber is read with GetInt16, so the column must be a 16-bit integer. A wider
            // type would make GetInt16 throw InvalidCastException.
            int orderNumberOrdinal = reader.GetOrdinal("OrderNumber");

            if (!reader.IsDBNull(orderNumberOrdinal))
            {
                if (!reader.IsDBNull(orderNumberOrdinal))
                {
                    berth.OrderNumber = new Nullable<short>(reader.GetInt16(orderNumberOrdinal));
                }
            }

            return berth;
        }
    }
}
