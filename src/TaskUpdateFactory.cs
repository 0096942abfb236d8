/*
 * Builds the update stored procedure command for a Task by turning each property into a named
 * input parameter. It also translates those parameter names back to property names when the
 * database reports a validation error. TaskRepository.Save hands this factory to the base Save. On
 * a SqlException it also hands it to HandleSqlException, which uses the mapping.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class TaskUpdateFactory : IUpdateFactory<BusinessEntities.Task>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Nullable and reference properties are checked one by one; a null adds the parameter with
		/// no value, so every parameter name is still added.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, BusinessEntities.Task task)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateTask");

			// taskID, divisionID and active are added with their values directly, without a null
			// check.
			db.AddInParameter(dbCommand, "taskID", DbType.Int32, task.TaskID);
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, task.DivisionID);
			if(task.Category == null)
			{
				db.AddInParameter(dbCommand, "category", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "category", DbType.String, task.Category);
			}

			if(task.Description == null)
			{
				db.AddInParameter(dbCommand, "description", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "description", DbType.String, task.Description);
			}
			if(!task.CreatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, task.CreatedOn);
			}
			if(task.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, task.CreatedBy);
			}
			if(!task.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, task.LastUpdatedOn);
			}
			if(task.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, task.LastUpdatedBy);
			}
			db.AddInParameter(dbCommand, "active", DbType.Boolean, task.Active);
			if(!task.Flags.HasValue)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, task.Flags);
			}
			if(task.Type == null)
			{
				db.AddInParameter(dbCommand, "type", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "type", DbType.String, task.Type);
			}

			// The returned command is not executed here.
			return dbCommand;
		}

		/// <summary>
		/// This method does a little hack to provide a friendlier error message because
		/// the database parameter names are unlikely to match the business entity properties
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// HandleSqlException splits the first error message on ':' and passes the text before
			// the first colon here. For example, a message starting with 'category:' is reported
			// against Category. A name that is not listed throws ArgumentException from inside
			// that handler.
			switch (dbParameter)
			{	
				case "taskID":
					return "TaskID";
				case "divisionID":
					return "DivisionID";
				case "category":
					return "Category";
				case "description":
					return "Description";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "type":
					return "Type";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
