/*
 * Turns the current row of a data reader into a new ListEntry for the all-entries query run by
 * ListEntryRepository.GetAllFromListEntry. Each column is found by name, checked for DB null, and
 * only then read with its typed getter. A null column leaves that property as a freshly
 * constructed ListEntry has it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides a domain object factory...
	/// </summary>
	internal class GetAllFromListEntryFactory : IDomainObjectFactory<ListEntry>
	{

		/// <summary>
		/// Construct method...
		/// </summary>
		public ListEntry Construct(IDataReader reader)
		{
			// Each call builds a fresh entity. The reader must already sit on a row, because
			// Construct reads that row but never calls Read to advance.
			ListEntry retVal = new ListEntry();
			int intOrdinal;

			// Columns are found by name on every call, so their order in the result set does not
			// matter. A column that is absent by name makes GetOrdinal throw, and nothing here
			// catches it.
			intOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(intOrdinal))
				retVal.CreatedBy = reader.GetString(intOrdinal);
			intOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(intOrdinal))
				retVal.CreatedOn = reader.GetDateTime(intOrdinal);
			intOrdinal = reader.GetOrdinal("DisplayValue");
			if (!reader.IsDBNull(intOrdinal))
				retVal.DisplayValue = reader.GetString(intOrdinal);
			intOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(intOrdinal))
				retVal.Flags = reader.GetInt32(intOrdinal);
			intOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(intOrdinal))
				retVal.LastUpdatedBy = reader.GetString(intOrdinal);
			intOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(intOrdinal))
				retVal.LastUpdatedOn = reader.GetDateTime(intOrdinal);
			intOrdinal = reader.GetOrdinal("ListEntryID");
			if (!reader.IsDBNull(intOrdinal))
				retVal.ListEntryID = reader.GetInt32(intOrdinal);
			intOrdinal = reader.GetOrdinal("ListTypeID");
			if (!reader.IsDBNull(intOrdinal))
				retVal.ListTypeID = reader.GetInt32(intOrdinal);
			intOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(intOrdinal))
				retVal.LocationID = reader.GetInt32(intOrdinal);
			intOrdinal = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(intOrdinal))
				retVal.Sequence = reader.GetInt32(intOrdinal);
			intOrdinal = reader.GetOrdinal("StoreValue");
			if (!reader.IsDBNull(intOrdinal))
				retVal.StoreValue = reader.GetString(intOrdinal);
			intOrdinal = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(intOrdinal))
				retVal.Description = reader.GetString(intOrdinal);
			intOrdinal = reader.GetOrdinal("ParentID");
			if (!reader.IsDBNull(intOrdinal))
				retVal.ParentID = reader.GetInt32(intOrdinal);
			intOrdinal = reader.GetOrdinal("DivisionID");
			// DivisionID is read with GetInt16, so the column must arrive as a 16-bit integer. The
			// typed getters do not widen or narrow numbers, so an int or bigint column here would
			// fail the read.
			if (!reader.IsDBNull(intOrdinal))
				retVal.DivisionID = reader.GetInt16(intOrdinal);
			intOrdinal = reader.GetOrdinal("OrdinalValue");
			if (!reader.IsDBNull(intOrdinal))
				retVal.OrdinalValue = reader.GetInt32(intOrdinal);
			return retVal;
		}

	}
}
