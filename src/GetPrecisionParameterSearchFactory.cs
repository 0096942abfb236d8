/*
 * Builds a PrecisionParameter from one row of the search procedure's result. Besides the nineteen
 * entity columns shared with the other PrecisionParameter factories, this row carries an RCount
 * column, which is read first and copied onto every entity built. Each column is located by its
 * name in GetPrecisionParameterSearchResultSetBusinessEntityRules, checked with IsDBNull, and read
 * with the getter that matches its property type. The caller advances the reader and calls
 * Construct once per row; nothing is cached between rows.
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
	internal class GetPrecisionParameterSearchFactory :
		IDomainObjectFactory<PrecisionParameter>
	{

		/// <summary>
		/// Creates a BusinessEntity from an IDataReader
		/// </summary>
		/// <param name="reader">IDataReader</param>
		/// <returns>BusinessEntity</returns>
		public PrecisionParameter Construct(IDataReader reader)
		{
			// A new entity is created for each row. Properties whose columns are null keep their
			// constructor defaults.
			PrecisionParameter getPrecisionParameterSearch = new PrecisionParameter();

		// RCount is a 32-bit column found only in this result set. Because GetOrdinal throws on an
		// unknown name, this factory cannot read rows from the other PrecisionParameter queries.
		// The other factories never look up RCount.
		int rCount = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.RCountColumn);
		// When RCount is null the property keeps its default, so a caller cannot tell a null count
		// from an unset one.
		if(!reader.IsDBNull(rCount))
			getPrecisionParameterSearch.RCount =  reader.GetInt32(rCount);

		int precisionParameterID = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.PrecisionParameterIDColumn);
		if(!reader.IsDBNull(precisionParameterID))
			getPrecisionParameterSearch.PrecisionParameterID =  reader.GetInt64(precisionParameterID);

		int name = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.NameColumn);
		if(!reader.IsDBNull(name))
			getPrecisionParameterSearch.Name =  reader.GetString(name);

		int caption = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.CaptionColumn);
		if(!reader.IsDBNull(caption))
			getPrecisionParameterSearch.Caption =  reader.GetString(caption);

		int fieldValue = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.FieldValueColumn);
		if(!reader.IsDBNull(fieldValue))
			getPrecisionParameterSearch.FieldValue =  reader.GetString(fieldValue);

		int dataType = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.DataTypeColumn);
		if(!reader.IsDBNull(dataType))
			getPrecisionParameterSearch.DataType =  reader.GetInt32(dataType);

		int entryType = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.EntryTypeColumn);
		if(!reader.IsDBNull(entryType))
			getPrecisionParameterSearch.EntryType =  reader.GetInt32(entryType);

		int listSource = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.ListSourceColumn);
		if(!reader.IsDBNull(listSource))
			getPrecisionParameterSearch.ListSource =  reader.GetInt32(listSource);

		int sequence = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.SequenceColumn);
		// Sequence is read as a 16-bit integer here, as in the other PrecisionParameter factories.
		// A column of another width typically fails instead of being converted.
		if(!reader.IsDBNull(sequence))
			getPrecisionParameterSearch.Sequence =  reader.GetInt16(sequence);

		int belongsTo = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.BelongsToColumn);
		if(!reader.IsDBNull(belongsTo))
			getPrecisionParameterSearch.BelongsTo =  reader.GetString(belongsTo);

		int recordID = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.RecordIDColumn);
		if(!reader.IsDBNull(recordID))
			getPrecisionParameterSearch.RecordID =  reader.GetString(recordID);

		int flags = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.FlagsColumn);
		if(!reader.IsDBNull(flags))
			getPrecisionParameterSearch.Flags =  reader.GetInt32(flags);

		int active = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.ActiveColumn);
		if(!reader.IsDBNull(active))
			getPrecisionParameterSearch.Active =  reader.GetBoolean(active);

		int divisionID = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.DivisionIDColumn);
		// DivisionID is read as 16-bit, matching the short? DivisionID criterion that the search
		// selection factory binds as Int16.
		if(!reader.IsDBNull(divisionID))
			getPrecisionParameterSearch.DivisionID =  reader.GetInt16(divisionID);

		int locationID = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.LocationIDColumn);
		if(!reader.IsDBNull(locationID))
			getPrecisionParameterSearch.LocationID =  reader.GetInt32(locationID);

		int lastUpdatedBy = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.LastUpdatedByColumn);
		if(!reader.IsDBNull(lastUpdatedBy))
			getPrecisionParameterSearch.LastUpdatedBy =  reader.GetString(lastUpdatedBy);

		int lastUpdatedOn = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.LastUpdatedOnColumn);
		if(!reader.IsDBNull(lastUpdatedOn))
			getPrecisionParameterSearch.LastUpdatedOn =  reader.GetDateTime(lastUpdatedOn);

		int createdBy = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.CreatedByColumn);
		if(!reader.IsDBNull(createdBy))
			getPrecisionParameterSearch.CreatedBy =  reader.GetString(createdBy);

		int createdOn = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.CreatedOnColumn);
		if(!reader.IsDBNull(createdOn))
			getPrecisionParameterSearch.CreatedOn =  reader.GetDateTime(createdOn);

		int parentPrecisionParameterID = reader.GetOrdinal(GetPrecisionParameterSearchResultSetBusinessEntityRules.ParentPrecisionParameterIDColumn);
		// The parent reference is read as 64-bit, matching PrecisionParameterID, and is left unset
		// when the row holds null.
		if(!reader.IsDBNull(parentPrecisionParameterID))
			getPrecisionParameterSearch.ParentPrecisionParameterID =  reader.GetInt64(parentPrecisionParameterID);

			// The entity is returned even if every column was null; in that case only the defaults
			// remain.
			return getPrecisionParameterSearch;
		}
	}
}
