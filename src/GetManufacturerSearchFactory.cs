/*
 * Maps each row of the GetManufacturerSearch result set to a Manufacturer. It reads the same
 * thirteen columns as the by-ID factory plus RCount, looking each one up by name and skipping
 * NULLs. The repository's search method passes this factory to Find together with
 * GetManufacturerSearchSelectionFactory, which builds the command whose rows arrive here.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetManufacturerSearchFactory : IDomainObjectFactory<Manufacturer>
	{
		public Manufacturer Construct(System.Data.IDataReader reader)
		{
			Manufacturer manufacturer = new Manufacturer();

			// RCount must be present in every row of the search result, because GetOrdinal throws
			// otherwise; the by-ID and XML factories do not read it.
			int ordinal_0 = reader.GetOrdinal("RCount");
			// As with each column below, a NULL value leaves the property untouched instead of
			// being passed to a typed getter that would fail on it.
			if(!reader.IsDBNull(ordinal_0))
			{
			    manufacturer.RCount = reader.GetInt32(ordinal_0);
			}

			int ordinal_1 = reader.GetOrdinal("ManufacturerID");
			if(!reader.IsDBNull(ordinal_1))
			{
			    manufacturer.ManufacturerID = reader.GetInt32(ordinal_1);
			}

			int ordinal_2 = reader.GetOrdinal("ManufacturerName");
			if(!reader.IsDBNull(ordinal_2))
			{
			    manufacturer.ManufacturerName = reader.GetString(ordinal_2);
			}

			int ordinal_3 = reader.GetOrdinal("ManufacturerDescription");
			if(!reader.IsDBNull(ordinal_3))
			{
			    manufacturer.ManufacturerDescription = reader.GetString(ordinal_3);
			}

			int ordinal_4 = reader.GetOrdinal("ManufacturerCode");
			if(!reader.IsDBNull(ordinal_4))
			{
			    manufacturer.ManufacturerCode = reader.GetString(ordinal_4);
			}

			int ordinal_5 = reader.GetOrdinal("ManufacturerType");
			if(!reader.IsDBNull(ordinal_5))
			{
			    manufacturer.ManufacturerType = reader.GetString(ordinal_5);
			}

			int ordinal_6 = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(ordinal_6))
			{
			    manufacturer.Active = reader.GetBoolean(ordinal_6);
			}

			int ordinal_7 = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(ordinal_7))
			{
			    manufacturer.Flags = reader.GetInt32(ordinal_7);
			}

			int ordinal_8 = reader.GetOrdinal("LocationID");
			if(!reader.IsDBNull(ordinal_8))
			{
			    manufacturer.LocationID = reader.GetInt32(ordinal_8);
			}

			int ordinal_9 = reader.GetOrdinal("DivisionID");
			if(!reader.IsDBNull(ordinal_9))
			{
			    // Read as Int16, matching the divisionID parameter type in the search selection
			    // factory.
			    manufacturer.DivisionID = reader.GetInt16(ordinal_9);
			}

			int ordinal_10 = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(ordinal_10))
			{
			    manufacturer.CreatedOn = reader.GetDateTime(ordinal_10);
			}

			int ordinal_11 = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(ordinal_11))
			{
			    manufacturer.CreatedBy = reader.GetString(ordinal_11);
			}

			int ordinal_12 = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(ordinal_12))
			{
			    manufacturer.LastUpdatedOn = reader.GetDateTime(ordinal_12);
			}

			int ordinal_13 = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(ordinal_13))
			{
			    manufacturer.LastUpdatedBy = reader.GetString(ordinal_13);
			}

			// Returns a fresh object for each row, so the rows a caller collects share no state.
			return manufacturer;
		}
	}
}
