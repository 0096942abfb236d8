/*
 * Turns the current row of a data reader into one ElementAdditionalUnit for the lookup by key,
 * using the same column names and types as the get-all row factory. Columns are found by name, and
 * NULL values are skipped, leaving those properties at the defaults of a new
 * ElementAdditionalUnit.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetElementAdditionalUnitByElementAdditionalUnitIDFactory : IDomainObjectFactory<ElementAdditionalUnit> 
    {
		/// <summary>
		/// Handles only the row the reader is positioned on and never advances the reader.
		/// </summary>
		public ElementAdditionalUnit Construct(IDataReader reader) 
		{
			ElementAdditionalUnit elementAdditionalUnit = new ElementAdditionalUnit();

			// A column absent from the procedure's result makes GetOrdinal throw
			// IndexOutOfRangeException, so the procedure must return every column read here.
			int elementAdditionalUnitIDIndex = reader.GetOrdinal("ElementAdditionalUnitID");
			if (!reader.IsDBNull(elementAdditionalUnitIDIndex))
				elementAdditionalUnit.ElementAdditionalUnitID = reader.GetInt32(elementAdditionalUnitIDIndex);
			int belongsToIndex = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(belongsToIndex))
				elementAdditionalUnit.BelongsTo = reader.GetString(belongsToIndex);
			// RecordID needs a 64-bit integer column for GetInt64. Typed getters do not convert,
			// so a different type throws InvalidCastException.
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
			// Active and Apply are read with GetBoolean, so they must come back as boolean
			// columns. A NULL is skipped rather than read as false.
			int activeIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeIndex))
				elementAdditionalUnit.Active = reader.GetBoolean(activeIndex);
			// The created and last-updated times and users are copied exactly as stored; nothing
			// here fills them in.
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
			// Each call returns a new instance, so entities built from different rows share no
			// state.
			return elementAdditionalUnit;
		}
	}
}
