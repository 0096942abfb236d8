/*
 * Maps the row returned by the lookup-by-identifier procedure onto a PrecisionParameter. Construct
 * reads nineteen named columns, finding each ordinal through
 * GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules. It tests each column
 * for a database null and only then calls the getter whose type matches the property. The columns
 * and getters are the same as in the all-rows factory, but the names come from this query's own
 * rules class, so each set of names can change on its own. The reader must already be positioned
 * on a row; the factory holds no fields and never advances or closes the reader.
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
	internal sealed class GetPrecisionParameterByPrecisionParameterIDFactory :
		IDomainObjectFactory<PrecisionParameter>
	{

		/// <summary>
		/// Creates a BusinessEntity from an IDataReader
		/// </summary>
		/// <param name="reader">IDataReader</param>
		/// <returns>BusinessEntity</returns>
		public PrecisionParameter Construct(IDataReader reader)
		{
			// The reader has no current row until Read() has returned true, so this call is only
			// meaningful after that. Each call produces a separate entity.
			PrecisionParameter getPrecisionParameterByPrecisionParameterID = new PrecisionParameter();

		// Looking up the column by name rather than by a fixed index keeps this working if the
		// procedure reorders its columns. A renamed or dropped column makes GetOrdinal throw.
		int precisionParameterID = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.PrecisionParameterIDColumn);
		// Skipping nulls here leaves the property at its default instead of letting GetInt64 throw
		// on a database null.
		if(!reader.IsDBNull(precisionParameterID))
			getPrecisionParameterByPrecisionParameterID.PrecisionParameterID =  reader.GetInt64(precisionParameterID);

		int name = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.NameColumn);
		if(!reader.IsDBNull(name))
			getPrecisionParameterByPrecisionParameterID.Name =  reader.GetString(name);

		int caption = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.CaptionColumn);
		if(!reader.IsDBNull(caption))
			getPrecisionParameterByPrecisionParameterID.Caption =  reader.GetString(caption);

		int fieldValue = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.FieldValueColumn);
		if(!reader.IsDBNull(fieldValue))
			getPrecisionParameterByPrecisionParameterID.FieldValue =  reader.GetString(fieldValue);

		int dataType = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.DataTypeColumn);
		if(!reader.IsDBNull(dataType))
			getPrecisionParameterByPrecisionParameterID.DataType =  reader.GetInt32(dataType);

		int entryType = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.EntryTypeColumn);
		if(!reader.IsDBNull(entryType))
			getPrecisionParameterByPrecisionParameterID.EntryType =  reader.GetInt32(entryType);

		int listSource = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.ListSourceColumn);
		if(!reader.IsDBNull(listSource))
			getPrecisionParameterByPrecisionParameterID.ListSource =  reader.GetInt32(listSource);

		int sequence = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.SequenceColumn);
		// This is a 16-bit read. Most providers will not convert a Sequence column of another
		// integer width, so such a column fails here.
		if(!reader.IsDBNull(sequence))
			getPrecisionParameterByPrecisionParameterID.Sequence =  reader.GetInt16(sequence);

		int belongsTo = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.BelongsToColumn);
		if(!reader.IsDBNull(belongsTo))
			getPrecisionParameterByPrecisionParameterID.BelongsTo =  reader.GetString(belongsTo);

		int recordID = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.RecordIDColumn);
		if(!reader.IsDBNull(recordID))
			getPrecisionParameterByPrecisionParameterID.RecordID =  reader.GetString(recordID);

		int flags = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.FlagsColumn);
		if(!reader.IsDBNull(flags))
			getPrecisionParameterByPrecisionParameterID.Flags =  reader.GetInt32(flags);

		int active = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.ActiveColumn);
		// GetBoolean expects a boolean-typed column. A null Active column leaves the property at
		// its default instead of reading a value from the row.
		if(!reader.IsDBNull(active))
			getPrecisionParameterByPrecisionParameterID.Active =  reader.GetBoolean(active);

		int divisionID = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.DivisionIDColumn);
		if(!reader.IsDBNull(divisionID))
			getPrecisionParameterByPrecisionParameterID.DivisionID =  reader.GetInt16(divisionID);

		int locationID = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.LocationIDColumn);
		if(!reader.IsDBNull(locationID))
			getPrecisionParameterByPrecisionParameterID.LocationID =  reader.GetInt32(locationID);

		int lastUpdatedBy = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.LastUpdatedByColumn);
		if(!reader.IsDBNull(lastUpdatedBy))
			getPrecisionParameterByPrecisionParameterID.LastUpdatedBy =  reader.GetString(lastUpdatedBy);

		int lastUpdatedOn = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.LastUpdatedOnColumn);
		// Both audit timestamps are read as DateTime. LastUpdatedOn and CreatedOn each stay unset
		// when the row holds no value for them.
		if(!reader.IsDBNull(lastUpdatedOn))
			getPrecisionParameterByPrecisionParameterID.LastUpdatedOn =  reader.GetDateTime(lastUpdatedOn);

		int createdBy = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.CreatedByColumn);
		if(!reader.IsDBNull(createdBy))
			getPrecisionParameterByPrecisionParameterID.CreatedBy =  reader.GetString(createdBy);

		int createdOn = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.CreatedOnColumn);
		if(!reader.IsDBNull(createdOn))
			getPrecisionParameterByPrecisionParameterID.CreatedOn =  reader.GetDateTime(createdOn);

		int parentPrecisionParameterID = reader.GetOrdinal(GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules.ParentPrecisionParameterIDColumn);
		// The parent key is read at the same 64-bit width as the primary key, and only when the
		// row holds a value for it.
		if(!reader.IsDBNull(parentPrecisionParameterID))
			getPrecisionParameterByPrecisionParameterID.ParentPrecisionParameterID =  reader.GetInt64(parentPrecisionParameterID);

			// The entity is returned even when the row held only nulls, in which case it is
			// indistinguishable from a freshly constructed one.
			return getPrecisionParameterByPrecisionParameterID;
		}
	}
}
