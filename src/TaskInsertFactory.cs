/*
 * Builds the InsertTask stored procedure command from a Task and, once the command has run, copies
 * the returned id back into that Task. ConstructInsertCommand adds one input parameter per
 * property plus an Int32 output parameter. SetNewID must be called only after execution, so that
 * the output holds a value. The mapper turns each lower camel parameter name into the matching
 * Pascal-cased Task property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Inserts an instance of Task.
    /// </summary>
    /// <remarks>
    /// The stored procedure sets the instance state of the Task domain object.
    /// </remarks>
	internal sealed class TaskInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Task>
	{
		#region IInsertTaskFactory implementation

        public DbCommand ConstructInsertCommand(Database db,
												Task task)
		{
			DbCommand command = db.GetStoredProcCommand("InsertTask");
			// divisionID and active are always added with their values, while the other inputs
			// switch to the overload without a value whenever the property is null.
			db.AddInParameter(command, "divisionID", DbType.Int16, task.DivisionID);
			if(task.Category == null)
			{
				// The three-argument AddInParameter adds the named parameter without setting any
				// value.
				db.AddInParameter(command, "category", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "category", DbType.String, task.Category);
			}
			if(task.Description == null)
			{
				db.AddInParameter(command, "description", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "description", DbType.String, task.Description);
			}
			if(task.CreatedOn == null)
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, task.CreatedOn);
			}
			if(task.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, task.CreatedBy);
			}
			if(task.LastUpdatedOn == null)
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, task.LastUpdatedOn);
			}
			if(task.LastUpdatedBy == null)
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, task.LastUpdatedBy);
			}
			db.AddInParameter(command, "active", DbType.Boolean, task.Active);
			if(task.Flags == null)
			{
				db.AddInParameter(command, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "flags", DbType.Int32, task.Flags);
			}
			if(task.Type == null)
			{
				db.AddInParameter(command, "type", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "type", DbType.String, task.Type);
			}
			// Size 4 is the byte width of an Int32. SetNewID reads the new id back from this
			// output after execution.
			db.AddOutParameter(command, "taskID", DbType.Int32, 4);
			return command;
		}

		public void SetNewID(Database db, DbCommand command, Task task)
		{
			// The value is unboxed with a direct cast, so a DBNull or non-int output throws
			// InvalidCastException and the id is not set.
			int id = (int)db.GetParameterValue(command, "TaskID");
			task.TaskID = id;
		}

		public String MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// For example, lastUpdatedBy resolves to LastUpdatedBy. Matching is case-sensitive, so
			// any name not listed throws with that name as ParamName.
			switch(dbParameter)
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
					throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture,
									  GenericResources.InvalidParameterName),
						dbParameter);
			}
		}
		#endregion
	}

}
