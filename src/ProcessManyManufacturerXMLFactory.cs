/*
 * Maps each row returned by the ProcessManyManufacturerXML procedure to a Manufacturer. It reads
 * the thirteen columns the by-ID factory reads plus ActionRequired, looking each up by name and
 * skipping NULLs. The repository's ProcessManyManufacturerXML method pairs it with the XML
 * selection factory and returns one Manufacturer per row.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManyManufacturerXMLFactory : IDomainObjectFactory<Manufacturer>
	{
		public Manufacturer Construct(System.Data.IDataReader reader)
		{
			Manufacturer manufacturer = new Manufacturer();

			// Every column named in this method must be in the result set, because GetOrdinal
			// throws on a missing name; column order does not matter.
			int ordinal_0 = reader.GetOrdinal("ManufacturerID");
			if(!reader.IsDBNull(ordinal_0))
			{
			    manufacturer.ManufacturerID = reader.GetInt32(ordinal_0);
			}

			int ordinal_1 = reader.GetOrdinal("ManufacturerName");
			if(!reader.IsDBNull(ordinal_1))
			{
			    manufacturer.ManufacturerName = reader.GetString(ordinal_1);
			}

			int ordinal_2 = reader.GetOrdinal("ManufacturerDescription");
			if(!reader.IsDBNull(ordinal_2))
			{
			    manufacturer.ManufacturerDescription = reader.GetString(ordinal_2);
			}

			int ordinal_3 = reader.GetOrdinal("ManufacturerCode");
			if(!reader.IsDBNull(ordinal_3))
			{
			    manufacturer.ManufacturerCode = reader.GetString(ordinal_3);
			}

			int ordinal_4 = reader.GetOrdinal("ManufacturerType");
			if(!reader.IsDBNull(ordinal_4))
			{
			    manufacturer.ManufacturerType = reader.GetString(ordinal_4);
			}

			int ordinal_5 = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(ordinal_5))
			{
			    manufacturer.Active = reader.GetBoolean(ordinal_5);
			}

			int ordinal_6 = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(ordinal_6))
			{
			    manufacturer.Flags = reader.GetInt32(ordinal_6);
			}

			int ordinal_7 = reader.GetOrdinal("LocationID");
			if(!reader.IsDBNull(ordinal_7))
			{
			    manufacturer.LocationID = reader.GetInt32(ordinal_7);
			}

			int ordinal_8 = reader.GetOrdinal("DivisionID");
			if(!reader.IsDBNull(ordinal_8))
			{
			    // Read as a 16-bit integer to match the Int16 DivisionID used elsewhere in these
			    // factories.
			    manufacturer.DivisionID = reader.GetInt16(ordinal_8);
			}

			int ordinal_9 = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(ordinal_9))
			{
			    manufacturer.CreatedOn = reader.GetDateTime(ordinal_9);
			}

			int ordinal_10 = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(ordinal_10))
			{
			    manufacturer.CreatedBy = reader.GetString(ordinal_10);
			}

			int ordinal_11 = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(ordinal_11))
			{
			    manufacturer.LastUpdatedOn = reader.GetDateTime(ordinal_11);
			}

			int ordinal_12 = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(ordinal_12))
			{
			    manufacturer.LastUpdatedBy = reader.GetString(ordinal_12);
			}

			// Only this factory reads ActionRequired, so the XML procedure's result set must
			// supply it while the other procedures need not.
			int ordinal_13 = reader.GetOrdinal("ActionRequired");
			if(!reader.IsDBNull(ordinal_13))
			{
			    manufacturer.ActionRequired = reader.GetString(ordinal_13);
			}

			// Returns a new object for each row, with unset properties left as a new Manufacturer
			// holds them.
			return manufacturer;
		}
	}
}
