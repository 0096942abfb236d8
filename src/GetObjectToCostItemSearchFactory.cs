using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
/// <summary>
/// Factory used for processing a selection of <see cref="ObjectToCostItem"/> objects from the database.
/// </summary>
internal class GetObjectToCostItemSearchFactory : IDomainObjectFactory<ObjectToCostItem>
{
	///<summary>
	/// Constructs a fully populated instance of type <see cref="ObjectToCostItem"/> using information from the specified <paramref name="reader"/> (<see cref="IDataReader"/>).
	///</summary>
	///<param name="reader"><see cref="IDataReader"/> capable of returning the needed information.</param>
	///<returns>Fully populated instance of <see cref="ObjectToCostItem"/>.</returns>
	public ObjectToCostItem Construct(IDataReader reader)
	{
		// Search rows carry an extra RCount column ahead of the entity columns, so this reader
		// cannot be swapped with the list-all or by-ID readers.
		ObjectToCostItem returnObjectToCostItem = new ObjectToCostItem();
		int ordinal;
		
		// Row Number
		ordinal = reader.GetOrdinal("RCount");
		if(!reader.IsDBNull(ordinal))
		{
			// RCount is read as a 32-bit int and stored on each returned item rather than on the
			// list.
			returnObjectToCostItem.RCount = reader.GetInt32(ordinal);
		}
		
		ordinal = reader.GetOrdinal("ObjectToCostItemID");
		if(!reader.IsDBNull(ordinal))
		{
			returnObjectToCostItem.ObjectToCostItemID = reader.GetInt32(ordinal);
		}
		
		ordinal = reader.GetOrdinal("BelongsTo");
		if(!reader.IsDBNull(ordinal))
		{
			returnObjectToCostItem.BelongsTo = reader.GetString(ordinal);
		}
		
		ordinal = reader.GetOrdinal("RecordID");
		if(!reader.IsDBNull(ordinal))
		{
			returnObjectToCostItem.RecordID = reader.GetString(ordinal);
		}
		
		ordinal = reader.GetOrdinal("CostItemID");
		if(!reader.IsDBNull(ordinal))
		{
			returnObjectToCostItem.CostItemID = reader.GetInt32(ordinal);
		}
		
		ordinal = reader.GetOrdinal("Price");
		if(!reader.IsDBNull(ordinal))
		{
			returnObjectToCostItem.Price = reader.GetDecimal(ordinal);
		}
		
		ordinal = reader.GetOrdinal("Flags");
		if(!reader.IsDBNull(ordinal))
		{
			returnObjectToCostItem.Flags = reader.GetInt32(ordinal);
		}
		
		ordinal = reader.GetOrdinal("CreatedOn");
		if(!reader.IsDBNull(ordinal))
		{
			returnObjectToCostItem.CreatedOn = reader.GetDateTime(ordinal);
		}
		
		ordinal = reader.GetOrdinal("CreatedBy");
		if(!reader.IsDBNull(ordinal))
		{
			returnObjectToCostItem.CreatedBy = reader.GetString(ordinal);
		}
		
		ordinal = reader.GetOrdinal("LastUpdatedOn");
		if(!reader.IsDBNull(ordinal))
		{
			returnObjectToCostItem.LastUpdatedOn = reader.GetDateTime(ordinal);
		}
		
		ordinal = reader.GetOrdinal("LastUpdatedBy");
		if(!reader.IsDBNull(ordinal))
		{
			returnObjectToCostItem.LastUpdatedBy = reader.GetString(ordinal);
		}
		
		return returnObjectToCostItem;
	}
}
}
