/*
 * Reads a single Task by its key. GetTaskByTaskIDSelectionFactory builds a GetTaskByTaskID stored
 * procedure command whose only input is the id. GetTaskByTaskIDFactory then maps a returned row
 * into a Task, reading each column by name as the other Task readers in these files do. The mapper
 * accepts only TaskID, the one parameter the command adds.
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
	internal sealed class GetTaskByTaskIDFactory : IDomainObjectFactory<Task>
	{
		#region IDomainObjectFactory<Task> Members

   		/// <summary>
   		/// Columns are looked up by name, not position, so their order in the result set does not
   		/// matter, but every listed column must be present. NULL values are skipped and keep the
   		/// Task default.
   		/// </summary>
   		public Task Construct(IDataReader reader)
   		{
   			var domainObject = new Task();

			var ordinalTaskID = reader.GetOrdinal("TaskID");
			if (!reader.IsDBNull(ordinalTaskID))
			{
				// TaskID is read as a 32-bit int, matching the DbType.Int32 used for the input
				// parameter below.
				domainObject.TaskID = reader.GetInt32(ordinalTaskID);
			}

			var ordinalDivisionID = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(ordinalDivisionID))
			{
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

	internal sealed class GetTaskByTaskIDSelectionFactory :
		ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IGetTaskByTaskIDFactory implementation

		public DbCommand ConstructSelectCommand(Database db,
												int TaskID)
		{
			DbCommand command = db.GetStoredProcCommand("GetTaskByTaskID");
			// TaskID is the only name the mapper below accepts, so renaming the parameter here
			// means renaming it there too.
			db.AddInParameter(command, "TaskID", DbType.Int32, TaskID);
			return command;
		}

		public String MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The comparison is ordinal and case-sensitive, so taskid or taskID falls through to
			// the exception.
			if(dbParameter == "TaskID")
			{
				return "TaskID";
			}
			throw new ArgumentException(
				string.Format(CultureInfo.CurrentCulture,
							  GenericResources.InvalidParameterName),
				dbParameter);
		}
		#endregion
	}

}
