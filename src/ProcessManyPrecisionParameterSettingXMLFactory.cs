/*
 * Reads one row of the result set described by
 * ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules into a
 * PrecisionParameterSetting. Construct resolves each column by the name given in that rules class
 * and skips it when it holds a database null. Otherwise it copies the value with the getter that
 * matches the property's type. Beyond the nineteen columns that the update factory binds, the row
 * also carries ActionRequired, read last as a string. The caller positions the reader on each row,
 * and the factory keeps no state.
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
	internal class ProcessManyPrecisionParameterSettingXMLFactory :
		IDomainObjectFactory<PrecisionParameterSetting>
	{

		/// <summary>
		/// Creates a BusinessEntity from an IDataReader
		/// </summary>
		/// <param name="reader">IDataReader</param>
		/// <returns>BusinessEntity</returns>
		public PrecisionParameterSetting Construct(IDataReader reader)
		{
			// A new entity is built per row. Properties whose columns are null keep the defaults
			// of a freshly constructed PrecisionParameterSetting.
			PrecisionParameterSetting processManyPrecisionParameterSettingXML = new PrecisionParameterSetting();

			// Columns are looked up by name, so their order may change freely. A missing column,
			// however, throws from GetOrdinal and aborts the whole row.
			int precisionParameterSettingID = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.PrecisionParameterSettingIDColumn);
			// Even the identifier is null-checked. If it is null in the row, it is left unset
			// rather than read.
			if(!reader.IsDBNull(precisionParameterSettingID))
				processManyPrecisionParameterSettingXML.PrecisionParameterSettingID =  reader.GetInt64(precisionParameterSettingID);

		int type = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.TypeColumn);
		if(!reader.IsDBNull(type))
			processManyPrecisionParameterSettingXML.Type =  reader.GetString(type);

		int storeIn = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.StoreInColumn);
		if(!reader.IsDBNull(storeIn))
			processManyPrecisionParameterSettingXML.StoreIn =  reader.GetString(storeIn);

		int condition = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.ConditionColumn);
		if(!reader.IsDBNull(condition))
			processManyPrecisionParameterSettingXML.Condition =  reader.GetString(condition);

		int expression = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.ExpressionColumn);
		if(!reader.IsDBNull(expression))
			processManyPrecisionParameterSettingXML.Expression =  reader.GetString(expression);

		// UnitID is read as a 32-bit integer, the same width as the DbType.Int32 parameter the
		// update factory binds.
		int unitID = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.UnitIDColumn);
		if(!reader.IsDBNull(unitID))
			processManyPrecisionParameterSettingXML.UnitID =  reader.GetInt32(unitID);

		int displayFormat = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.DisplayFormatColumn);
		if(!reader.IsDBNull(displayFormat))
			processManyPrecisionParameterSettingXML.DisplayFormat =  reader.GetString(displayFormat);

		// Sequence is 16-bit here and in the update factory. A column of a wider type would
		// typically fail in GetInt16 rather than be truncated.
		int sequence = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.SequenceColumn);
		if(!reader.IsDBNull(sequence))
			processManyPrecisionParameterSettingXML.Sequence =  reader.GetInt16(sequence);

		int belongsTo = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.BelongsToColumn);
		if(!reader.IsDBNull(belongsTo))
			processManyPrecisionParameterSettingXML.BelongsTo =  reader.GetString(belongsTo);

		int recordID = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.RecordIDColumn);
		if(!reader.IsDBNull(recordID))
			processManyPrecisionParameterSettingXML.RecordID =  reader.GetString(recordID);

		int flags = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.FlagsColumn);
		if(!reader.IsDBNull(flags))
			processManyPrecisionParameterSettingXML.Flags =  reader.GetInt32(flags);

		// Active is read with GetBoolean only when the column holds a value. A null column leaves
		// the property at its default.
		int active = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.ActiveColumn);
		if(!reader.IsDBNull(active))
			processManyPrecisionParameterSettingXML.Active =  reader.GetBoolean(active);

		int divisionID = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.DivisionIDColumn);
		if(!reader.IsDBNull(divisionID))
			processManyPrecisionParameterSettingXML.DivisionID =  reader.GetInt16(divisionID);

		int locationID = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.LocationIDColumn);
		if(!reader.IsDBNull(locationID))
			processManyPrecisionParameterSettingXML.LocationID =  reader.GetInt32(locationID);

		int lastUpdatedBy = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.LastUpdatedByColumn);
		if(!reader.IsDBNull(lastUpdatedBy))
			processManyPrecisionParameterSettingXML.LastUpdatedBy =  reader.GetString(lastUpdatedBy);

		int lastUpdatedOn = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.LastUpdatedOnColumn);
		if(!reader.IsDBNull(lastUpdatedOn))
			processManyPrecisionParameterSettingXML.LastUpdatedOn =  reader.GetDateTime(lastUpdatedOn);

		int createdBy = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.CreatedByColumn);
		if(!reader.IsDBNull(createdBy))
			processManyPrecisionParameterSettingXML.CreatedBy =  reader.GetString(createdBy);

		int createdOn = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.CreatedOnColumn);
		if(!reader.IsDBNull(createdOn))
			processManyPrecisionParameterSettingXML.CreatedOn =  reader.GetDateTime(createdOn);

		// The parent reference is read as Int64 to match the identifier's width. A null value
		// leaves the parent reference unset.
		int parentPrecisionParameterSettingID = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.ParentPrecisionParameterSettingIDColumn);
		if(!reader.IsDBNull(parentPrecisionParameterSettingID))
			processManyPrecisionParameterSettingXML.ParentPrecisionParameterSettingID =  reader.GetInt64(parentPrecisionParameterSettingID);

		// ActionRequired is taken as-is; this method neither interprets nor validates the text.
		int actionRequired = reader.GetOrdinal(ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules.ActionRequiredColumn);
		if(!reader.IsDBNull(actionRequired))
			processManyPrecisionParameterSettingXML.ActionRequired =  reader.GetString(actionRequired);

			// The entity is returned even if every column was null, so it may carry only defaults.
			return processManyPrecisionParameterSettingXML;
		}
	}
}
