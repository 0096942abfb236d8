/*
 * Turns rows from the GetAllFromTask stored procedure into Task objects and builds the command
 * that returns them. GetAllFromTaskSelectionFactory supplies a command with no parameters, and
 * GetAllFromTaskFactory builds one new Task from the reader's current row, reading each column by
 * name. Because the command has no parameters, the name mapper has nothing to translate and
 * rejects every name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using IDomainObject = BraveNor.LIMS.DAL.BusinessEntities.iBase;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// provides automatic data reader mapping
	/// </summary>
	internal class GetAllFromTaskFactory : IDomainObjectFactory<Task>
	{
		#region IDomainObjectFactory<Task> Members

   		/// <summary>
   		/// Reads only the current row; calling Read() to advance the reader is left to the caller.
   		/// A column missing from the result set makes GetOrdinal throw, while a NULL column leaves
   		/// that Task property at its default.
   		/// </summary>
   		public Task Construct(IDataReader reader)
   		{
   			var domainObject = new Task();

			var ordinalTaskID = reader.GetOrdinal("TaskID");
			if (!reader.IsDBNull(ordinalTaskID))
			{
				domainObject.TaskID = reader.GetInt32(ordinalTaskID);
			}

			var ordinalDivisionID = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(ordinalDivisionID))
			{
				// GetInt16 expects a smallint column; SqlClient readers do not convert here, so an
				// int column would throw InvalidCastException.
				domainObject.DivisionID = reader.GetInt16(ordinalDivisionID);
			}

			var ordinalCategory = reader.GetOrdinal("Category");
			if (!reader.IsDBNull(ordinalCategory))
			{
				domainObject.Category = reader.GetString(ordinalCategory);
			}

			var ordinalDescription = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(ordinalDescription))
			{
				domainObject.Description = reader.GetString(ordinalDescription);
			}

			var ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinalCreatedOn))
			{
				domainObject.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
			}

			var ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinalCreatedBy))
			{
				domainObject.CreatedBy = reader.GetString(ordinalCreatedBy);
			}

			var ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinalLastUpdatedOn))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
			}

			var ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinalLastUpdatedBy))
			{
				domainObject.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
			}

			var ordinalActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinalActive))
			{
				domainObject.Active = reader.GetBoolean(ordinalActive);
			}

			var ordinalFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinalFlags))
			{
				domainObject.Flags = reader.GetInt32(ordinalFlags);
			}

			var ordinalType = reader.GetOrdinal("Type");
			if (!reader.IsDBNull(ordinalType))
			{
				domainObject.Type = reader.GetString(ordinalType);
			}

			return domainObject;
   		}
		#endregion
	}

	internal sealed class GetAllFromTaskSelectionFactory :
		ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region IGetAllFromTaskFactory implementation

		public DbCommand ConstructSelectCommand(Database db,
												NullableIdentity nullableIdentity)
		{
			// The identity argument is ignored, so every call yields the same stored procedure
			// command with no parameters.
			return db.GetStoredProcCommand("GetAllFromTask");
		}

		public String MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The command has no parameter names, so any name passed in is rejected; the rejected
			// name is carried as the exception's ParamName.
			throw new ArgumentException(
				string.Format(CultureInfo.CurrentCulture,
							  GenericResources.InvalidParameterName),
				dbParameter);
		}
		#endregion
	}

}
