/*
 * Turns the current row of a data reader into one ElementAdditionalUnit for the get-all query.
 * Each column is looked up by name, checked for NULL and read with a typed getter. NULL columns
 * are skipped, so those properties keep whatever value a new ElementAdditionalUnit starts with.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromElementAdditionalUnitFactory :IDomainObjectFactory<ElementAdditionalUnit> 
    {
		/// <summary>
		/// Reads only the row the reader is already positioned on and never calls Read, so
		/// advancing through the result set is up to the caller.
		/// </summary>
		public ElementAdditionalUnit Construct(IDataReader reader) 
		{
			ElementAdditionalUnit elementAdditionalUnit = new ElementAdditionalUnit();

			// GetOrdinal resolves columns by name, so column order in the result set does not
			// matter, but a missing column throws IndexOutOfRangeException.
			int elementAdditionalUnitIDIndex = reader.GetOrdinal("ElementAdditionalUnitID");
			if (!reader.IsDBNull(elementAdditionalUnitIDIndex))
				elementAdditionalUnit.ElementAdditionalUnitID = reader.GetInt32(elementAdditionalUnitIDIndex);
			int belongsToIndex = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(belongsToIndex))
				elementAdditionalUnit.BelongsTo = reader.GetString(belongsToIndex);
			// RecordID is read with GetInt64 while the other integer columns use GetInt32. Typed
			// getters do not convert, so a column of a different type throws InvalidCastException.
			int recordIDIndex = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordIDIndex))
				elementAdditionalUnit.RecordID = reader.GetInt64(recordIDIndex);
			int unitIDIndex = reader.GetOrdinal("UnitID");
			if (!reader.IsDBNull(unitIDIndex))
				elementAdditionalUnit.UnitID = reader.GetInt32(unitIDIndex);
			int displayFormatIndex = reader.GetOrdinal("DisplayFormat");
			if (!reader.IsDBNull(displayFormatIndex))
				elementAdditionalUnit.DisplayFormat = reader.GetString(displayFormatIndex);
			int minDLIndex = reader.GetOrdinal("MinDL");
			if (!reader.IsDBNull(minDLIndex))
				elementAdditionalUnit.MinDL = reader.GetString(minDLIndex);
			int minDLDisplayIndex = reader.GetOrdinal("MinDLDisplay");
			if (!reader.IsDBNull(minDLDisplayIndex))
				elementAdditionalUnit.MinDLDisplay = reader.GetString(minDLDisplayIndex);
			int maxDLIndex = reader.GetOrdinal("MaxDL");
			if (!reader.IsDBNull(maxDLIndex))
				elementAdditionalUnit.MaxDL = reader.GetString(maxDLIndex);
			int maxDLDisplayIndex = reader.GetOrdinal("MaxDLDisplay");
			if (!reader.IsDBNull(maxDLDisplayIndex))
				elementAdditionalUnit.MaxDLDisplay = reader.GetString(maxDLDisplayIndex);
			int flagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsIndex))
				elementAdditionalUnit.Flags = reader.GetInt32(flagsIndex);
			int activeIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeIndex))
				elementAdditionalUnit.Active = reader.GetBoolean(activeIndex);
			// Date columns are read as DateTime values, while text columns such as MinDL and MaxDL
			// are read as strings, not numbers.
			int createdOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnIndex))
				elementAdditionalUnit.CreatedOn = reader.GetDateTime(createdOnIndex);
			int createdByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByIndex))
				elementAdditionalUnit.CreatedBy = reader.GetString(createdByIndex);
			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnIndex))
				elementAdditionalUnit.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByIndex))
				elementAdditionalUnit.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
			int nameIndex = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(nameIndex))
				elementAdditionalUnit.Name = reader.GetString(nameIndex);
			int applyIndex = reader.GetOrdinal("Apply");
			if (!reader.IsDBNull(applyIndex))
				elementAdditionalUnit.Apply = reader.GetBoolean(applyIndex);
			// Returns a fresh instance on each call, so each row yields an independent entity.
			return elementAdditionalUnit;
		}
	}
}
