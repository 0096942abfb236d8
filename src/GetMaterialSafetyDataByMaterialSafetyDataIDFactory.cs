/*
 * Turns the current reader row into a MaterialSafetyData for the lookup by MaterialSafetyDataID.
 * It reads the same sixteen columns with the same getters as the get-all mapping. Each column is
 * located by name and copied only when it is not DB null, so a null column leaves the new object's
 * starting value in place.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// GetMaterialSafetyDataByMaterialSafetyDataIDFactory type.
	/// </summary>
	internal sealed class GetMaterialSafetyDataByMaterialSafetyDataIDFactory : IDomainObjectFactory<MaterialSafetyData>
	{
		/// <summary>
		/// Column order is irrelevant because each column is found with GetOrdinal, but a missing
		/// column name throws and no partial object is returned.
		/// </summary>
		public MaterialSafetyData Construct(IDataReader reader)
		{
			MaterialSafetyData materialSafetyData = new MaterialSafetyData();
				int _materialSafetyDataIDField = reader.GetOrdinal("MaterialSafetyDataID");
				if (!reader.IsDBNull(_materialSafetyDataIDField))
				{
					materialSafetyData.MaterialSafetyDataID = reader.GetInt32(_materialSafetyDataIDField);
				}
				int _locationIDField = reader.GetOrdinal("LocationID");
				if (!reader.IsDBNull(_locationIDField))
				{
					materialSafetyData.LocationID = reader.GetInt32(_locationIDField);
				}
				int _divisionIDField = reader.GetOrdinal("DivisionID");
				if (!reader.IsDBNull(_divisionIDField))
				{
					// DivisionID is fetched with GetInt16, so a column typed wider than 16 bits
					// fails here rather than being silently narrowed.
					materialSafetyData.DivisionID = reader.GetInt16(_divisionIDField);
				}
				int _belongsToField = reader.GetOrdinal("BelongsTo");
				if (!reader.IsDBNull(_belongsToField))
				{
					materialSafetyData.BelongsTo = reader.GetString(_belongsToField);
				}
				int _recordIDField = reader.GetOrdinal("RecordID");
				if (!reader.IsDBNull(_recordIDField))
				{
					materialSafetyData.RecordID = reader.GetString(_recordIDField);
				}
				int _descriptionField = reader.GetOrdinal("Description");
				if (!reader.IsDBNull(_descriptionField))
				{
					materialSafetyData.Description = reader.GetString(_descriptionField);
				}
				int _uNNumberField = reader.GetOrdinal("UNNumber");
				if (!reader.IsDBNull(_uNNumberField))
				{
					materialSafetyData.UNNumber = reader.GetString(_uNNumberField);
				}
				int _productClassField = reader.GetOrdinal("ProductClass");
				if (!reader.IsDBNull(_productClassField))
				{
					materialSafetyData.ProductClass = reader.GetString(_productClassField);
				}
				int _packingGroupField = reader.GetOrdinal("PackingGroup");
				if (!reader.IsDBNull(_packingGroupField))
				{
					materialSafetyData.PackingGroup = reader.GetString(_packingGroupField);
				}
				int _pPEField = reader.GetOrdinal("PPE");
				if (!reader.IsDBNull(_pPEField))
				{
					materialSafetyData.PPE = reader.GetString(_pPEField);
				}
				int _flagsField = reader.GetOrdinal("Flags");
				if (!reader.IsDBNull(_flagsField))
				{
					materialSafetyData.Flags = reader.GetInt32(_flagsField);
				}
				int _createdOnField = reader.GetOrdinal("CreatedOn");
				if (!reader.IsDBNull(_createdOnField))
				{
					// CreatedOn and LastUpdatedOn use GetDateTime. A null date column is skipped,
					// so the property keeps its initial value instead of receiving some
					// placeholder date.
					materialSafetyData.CreatedOn = reader.GetDateTime(_createdOnField);
				}
				int _createdByField = reader.GetOrdinal("CreatedBy");
				if (!reader.IsDBNull(_createdByField))
				{
					materialSafetyData.CreatedBy = reader.GetString(_createdByField);
				}
				int _lastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
				if (!reader.IsDBNull(_lastUpdatedOnField))
				{
					materialSafetyData.LastUpdatedOn = reader.GetDateTime(_lastUpdatedOnField);
				}
				int _lastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
				if (!reader.IsDBNull(_lastUpdatedByField))
				{
					materialSafetyData.LastUpdatedBy = reader.GetString(_lastUpdatedByField);
				}
				int _activeField = reader.GetOrdinal("Active");
				if (!reader.IsDBNull(_activeField))
				{
					// Active is read with GetBoolean, which expects a boolean-typed column.
					materialSafetyData.Active = reader.GetBoolean(_activeField);
				}
			// The reader is not advanced here, so the caller makes one call per row.
			return materialSafetyData;
		}
		
	}
}
