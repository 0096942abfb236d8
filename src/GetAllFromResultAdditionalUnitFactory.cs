/*
 * Builds one ResultAdditionalUnit from the reader's current row by copying each named column into
 * the property of the same name. A column that holds a database null is skipped, so its property
 * keeps the value a new ResultAdditionalUnit starts with. Construct neither moves nor closes the
 * reader: the caller puts it on a row first and calls Construct once for each row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Reads the same eighteen columns, in the same order and with the same typed getters, as
	/// GetResultAdditionalUnitByResultAdditionalUnitIDFactory.
	/// </summary>
	internal class GetAllFromResultAdditionalUnitFactory : IDomainObjectFactory<ResultAdditionalUnit>	
	{
		/// <summary>Constructs the ResultAdditionalUnit object.</summary>
		public ResultAdditionalUnit Construct(IDataReader reader)
        {        
            var resultAdditionalUnit = new ResultAdditionalUnit();
            // Each column is found by name, so its position in the result set does not matter. If
            // a name is missing from the result set, GetOrdinal throws IndexOutOfRangeException.
            var ordinal = reader.GetOrdinal("ResultAdditionalUnitID");
            // The null check has to come before the typed getter, because reading a database null
            // through a typed getter throws instead of returning a default.
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.ResultAdditionalUnitID = reader.GetInt64(ordinal);
            ordinal = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.ResultID = reader.GetInt64(ordinal);
            // Entry is read with GetDecimal, so the column must hold a decimal-compatible value.
            // FormatedEntry is a separate string column and is not computed from Entry here.
            ordinal = reader.GetOrdinal("Entry");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.Entry = reader.GetDecimal(ordinal);
            ordinal = reader.GetOrdinal("FormatedEntry");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.FormatedEntry = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.UnitID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.DisplayFormat = reader.GetString(ordinal);
            // MinDL and MaxDL are read as strings, not as numbers, and each has its own display
            // string column next to it.
            ordinal = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.MinDL = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("MinDLDisplay");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.MinDLDisplay = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.MaxDL = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("MaxDLDisplay");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.MaxDLDisplay = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.Flags = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.Active = reader.GetBoolean(ordinal);
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.CreatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.CreatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.LastUpdatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.LastUpdatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.Name = reader.GetString(ordinal);
            // Apply and Active are both read with GetBoolean, so both columns are expected to hold
            // boolean values.
            ordinal = reader.GetOrdinal("Apply");
            if (!reader.IsDBNull(ordinal))
                resultAdditionalUnit.Apply = reader.GetBoolean(ordinal);
            // Any property whose column was null is left as the constructor set it.
            return resultAdditionalUnit;
        }
	}
}
