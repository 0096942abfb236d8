/*
 * Turns one row of a ListEntry search result into a ListEntry, including the RCount column.
 * ListEntryRepository uses it for both GetListEntrySearch and GetManyListEntriesByField, so each
 * of those result sets must carry RCount beside the usual entry columns. Each column is
 * null-checked by name before its typed read.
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
	internal class GetListEntrySearchFactory : IDomainObjectFactory<ListEntry>
	{

		/// <summary>
		/// Construct method...
		/// </summary>
		public ListEntry Construct(IDataReader reader)
		{
			// The reader must already be positioned on a row. Properties whose columns are null
			// keep their freshly constructed values.
			ListEntry retVal = new ListEntry();
			int intOrdinal;

			// RCount is read first and appears in none of the other ListEntry factories shown
			// here. A search result without an RCount column therefore fails at this line before
			// any other field is read.
			intOrdinal = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(intOrdinal))
				retVal.RCount = reader.GetInt32(intOrdinal);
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
			// GetInt16 means DivisionID must arrive as a 16-bit integer, matching the Int16
			// parameter the search selection factory sends.
			intOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(intOrdinal))
				retVal.DivisionID = reader.GetInt16(intOrdinal);
			intOrdinal = reader.GetOrdinal("OrdinalValue");
			if (!reader.IsDBNull(intOrdinal))
				retVal.OrdinalValue = reader.GetInt32(intOrdinal);
			return retVal;
		}

	}
}
