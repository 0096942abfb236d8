/*
 * Turns one row of the all-precision-parameters result set into a PrecisionParameter entity.
 * Construct finds each column's ordinal by the name held in
 * GetAllFromPrecisionParameterResultSetBusinessEntityRules. It skips any column that holds a
 * database null and otherwise copies the value with the typed getter that matches the property. It
 * reads only the row the reader is already on, so the caller owns the loop over Read() and the
 * reader's lifetime. The factory keeps no state between calls and can be reused for every row.
 */
#region Using Directives

using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DALResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{

	/// <summary>
	/// Factory class that supports the DomainObject construction.
	/// </summary>
	internal class GetAllFromPrecisionParameterFactory :
		IDomainObjectFactory<PrecisionParameter>
	{

		/// <summary>
		/// Creates a BusinessEntity from an IDataReader
		/// </summary>
		/// <param name="reader">IDataReader</param>
		/// <returns>BusinessEntity</returns>
		public PrecisionParameter Construct(IDataReader reader)
		{
			// A fresh entity is built on every call. Any property whose column is null keeps the
			// value a newly constructed PrecisionParameter already holds.
			PrecisionParameter getAllFromPrecisionParameter = new PrecisionParameter();

		// GetOrdinal resolves the column by name, so the column order in the result set does not
		// matter. A missing or renamed column raises an exception here instead of leaving the
		// property unset.
		int precisionParameterID = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.PrecisionParameterIDColumn);
		// IsDBNull must be checked first because the typed getters do not accept a database null
		// and would throw. This guard is what lets nullable columns pass through.
		if(!reader.IsDBNull(precisionParameterID))
			getAllFromPrecisionParameter.PrecisionParameterID =  reader.GetInt64(precisionParameterID);

		int name = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.NameColumn);
		if(!reader.IsDBNull(name))
			getAllFromPrecisionParameter.Name =  reader.GetString(name);

		int caption = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.CaptionColumn);
		if(!reader.IsDBNull(caption))
			getAllFromPrecisionParameter.Caption =  reader.GetString(caption);

		int fieldValue = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.FieldValueColumn);
		if(!reader.IsDBNull(fieldValue))
			getAllFromPrecisionParameter.FieldValue =  reader.GetString(fieldValue);

		int dataType = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.DataTypeColumn);
		if(!reader.IsDBNull(dataType))
			getAllFromPrecisionParameter.DataType =  reader.GetInt32(dataType);

		int entryType = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.EntryTypeColumn);
		if(!reader.IsDBNull(entryType))
			getAllFromPrecisionParameter.EntryType =  reader.GetInt32(entryType);

		int listSource = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.ListSourceColumn);
		if(!reader.IsDBNull(listSource))
			getAllFromPrecisionParameter.ListSource =  reader.GetInt32(listSource);

		// Sequence is read with GetInt16, so the column must come back as a 16-bit integer. Many
		// providers do not widen or narrow the value, so reading a 32-bit column here typically
		// fails at runtime.
		int sequence = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.SequenceColumn);
		if(!reader.IsDBNull(sequence))
			getAllFromPrecisionParameter.Sequence =  reader.GetInt16(sequence);

		int belongsTo = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.BelongsToColumn);
		if(!reader.IsDBNull(belongsTo))
			getAllFromPrecisionParameter.BelongsTo =  reader.GetString(belongsTo);

		int recordID = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.RecordIDColumn);
		if(!reader.IsDBNull(recordID))
			getAllFromPrecisionParameter.RecordID =  reader.GetString(recordID);

		int flags = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.FlagsColumn);
		if(!reader.IsDBNull(flags))
			getAllFromPrecisionParameter.Flags =  reader.GetInt32(flags);

		int active = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.ActiveColumn);
		if(!reader.IsDBNull(active))
			getAllFromPrecisionParameter.Active =  reader.GetBoolean(active);

		// DivisionID is also read as 16-bit, while LocationID below is read as 32-bit. If the
		// schema changes, keep each getter in step with its column type.
		int divisionID = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.DivisionIDColumn);
		if(!reader.IsDBNull(divisionID))
			getAllFromPrecisionParameter.DivisionID =  reader.GetInt16(divisionID);

		int locationID = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.LocationIDColumn);
		if(!reader.IsDBNull(locationID))
			getAllFromPrecisionParameter.LocationID =  reader.GetInt32(locationID);

		int lastUpdatedBy = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.LastUpdatedByColumn);
		if(!reader.IsDBNull(lastUpdatedBy))
			getAllFromPrecisionParameter.LastUpdatedBy =  reader.GetString(lastUpdatedBy);

		int lastUpdatedOn = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.LastUpdatedOnColumn);
		if(!reader.IsDBNull(lastUpdatedOn))
			getAllFromPrecisionParameter.LastUpdatedOn =  reader.GetDateTime(lastUpdatedOn);

		int createdBy = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.CreatedByColumn);
		if(!reader.IsDBNull(createdBy))
			getAllFromPrecisionParameter.CreatedBy =  reader.GetString(createdBy);

		int createdOn = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.CreatedOnColumn);
		if(!reader.IsDBNull(createdOn))
			getAllFromPrecisionParameter.CreatedOn =  reader.GetDateTime(createdOn);

		// ParentPrecisionParameterID is read with GetInt64, the same width as
		// PrecisionParameterID, so a parent reference can hold any value the primary key column
		// can.
		int parentPrecisionParameterID = reader.GetOrdinal(GetAllFromPrecisionParameterResultSetBusinessEntityRules.ParentPrecisionParameterIDColumn);
		if(!reader.IsDBNull(parentPrecisionParameterID))
			getAllFromPrecisionParameter.ParentPrecisionParameterID =  reader.GetInt64(parentPrecisionParameterID);

			// The entity is returned even when every column was null, in which case it carries
			// only its constructor defaults.
			return getAllFromPrecisionParameter;
		}
	}
}
