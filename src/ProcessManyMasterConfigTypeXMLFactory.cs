/*
 * Maps a row returned by the XML batch procedure into a MasterConfigType, reading ten columns by
 * name: the nine entity fields plus ActionRequired. Each column is copied only when it is not DB
 * null, so null columns leave the new object's starting values. The caller positions the reader
 * and calls Construct once per row; the reader is not advanced here.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// ProcessManyMasterConfigTypeXMLFactory type.
	/// </summary>
	internal class ProcessManyMasterConfigTypeXMLFactory : IDomainObjectFactory<MasterConfigType>
	{
		/// <summary>
		/// Every one of the ten column names must exist in the result set, or GetOrdinal throws.
		/// Their order does not matter.
		/// </summary>
		public MasterConfigType Construct(IDataReader reader)
		{
			MasterConfigType masterConfigType = new MasterConfigType();
				int _masterConfigTypeIDField = reader.GetOrdinal("MasterConfigTypeID");
				if (!reader.IsDBNull(_masterConfigTypeIDField))
				{
					masterConfigType.MasterConfigTypeID = reader.GetInt32(_masterConfigTypeIDField);
				}
				int _nameField = reader.GetOrdinal("Name");
				if (!reader.IsDBNull(_nameField))
				{
					masterConfigType.Name = reader.GetString(_nameField);
				}
				int _descriptionField = reader.GetOrdinal("Description");
				if (!reader.IsDBNull(_descriptionField))
				{
					masterConfigType.Description = reader.GetString(_descriptionField);
				}
				int _activeField = reader.GetOrdinal("Active");
				if (!reader.IsDBNull(_activeField))
				{
					// Active needs a boolean column and Flags a 32-bit integer.
					masterConfigType.Active = reader.GetBoolean(_activeField);
				}
				int _flagsField = reader.GetOrdinal("Flags");
				if (!reader.IsDBNull(_flagsField))
				{
					masterConfigType.Flags = reader.GetInt32(_flagsField);
				}
				int _createdByField = reader.GetOrdinal("CreatedBy");
				if (!reader.IsDBNull(_createdByField))
				{
					masterConfigType.CreatedBy = reader.GetString(_createdByField);
				}
				int _createdOnField = reader.GetOrdinal("CreatedOn");
				if (!reader.IsDBNull(_createdOnField))
				{
					masterConfigType.CreatedOn = reader.GetDateTime(_createdOnField);
				}
				int _lastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
				if (!reader.IsDBNull(_lastUpdatedByField))
				{
					masterConfigType.LastUpdatedBy = reader.GetString(_lastUpdatedByField);
				}
				int _lastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
				if (!reader.IsDBNull(_lastUpdatedOnField))
				{
					masterConfigType.LastUpdatedOn = reader.GetDateTime(_lastUpdatedOnField);
				}
				int _actionRequiredField = reader.GetOrdinal("ActionRequired");
				if (!reader.IsDBNull(_actionRequiredField))
				{
					// ActionRequired is read as a string. The update command built by
					// MasterConfigTypeUpdateFactory sends no matching parameter.
					masterConfigType.ActionRequired = reader.GetString(_actionRequiredField);
				}
			return masterConfigType;
		}
		
	}
}
