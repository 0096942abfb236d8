/*
 * Builds a SpecToLocation from each row returned by the SpecToLocation search, reading RCount as
 * well as the three ID columns. As in the other SpecToLocation row factories, a DBNull column is
 * skipped rather than written.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSpecToLocationSearchFactory : IDomainObjectFactory<SpecToLocation>
    {
        #region IDomainObjectFactory<SpecToLocation> Members

        public SpecToLocation Construct(IDataReader reader)
        {
            var specToLocation = new SpecToLocation();

            #region Basic Properties

			// RCount is read from every row, so the search result set must carry this column
			// alongside the entity columns, or GetOrdinal throws.
			int _rCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(_rCount))
			{
				specToLocation.RCount = reader.GetInt32(_rCount);
			}

			int _specToLocationID = reader.GetOrdinal("SpecToLocationID");
			if (!reader.IsDBNull(_specToLocationID))
			{
				specToLocation.SpecToLocationID = reader.GetInt32(_specToLocationID);
			}

			int _specID = reader.GetOrdinal("SpecID");
			if (!reader.IsDBNull(_specID))
			{
				specToLocation.SpecID = reader.GetInt32(_specID);
			}

			int _locationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(_locationID))
			{
				specToLocation.LocationID = reader.GetInt32(_locationID);
			}

            #endregion

            return specToLocation;
        }

        #endregion
	}
}
