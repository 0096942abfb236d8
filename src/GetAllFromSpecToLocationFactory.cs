/*
 * Turns the current row of a data reader into a new SpecToLocation by reading the
 * SpecToLocationID, SpecID and LocationID columns. A column that holds DBNull is skipped, so that
 * property keeps the value a newly constructed SpecToLocation has.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromSpecToLocationFactory : IDomainObjectFactory<SpecToLocation>
    {
        #region IDomainObjectFactory<SpecToLocation> Members

        public SpecToLocation Construct(IDataReader reader)
        {
            var specToLocation = new SpecToLocation();

            #region Basic Properties

			// GetOrdinal throws when the column is missing, so the result set must include this
			// column even on rows where its value is null.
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
