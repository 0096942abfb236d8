/*
 * Builds the InsertUserGroup call from a UserGroup and writes the generated key back afterwards.
 * ConstructInsertCommand adds nine inputs and one output parameter. Once the command has run,
 * SetNewID reads the output value and stores it on the same entity, so the two calls must happen
 * in that order on the same command object. The mapper translates the procedure's lower-camel
 * parameter names into entity property names when reporting validation errors.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using System;
	using System.Data;
	using System.Data.Common;

	using Microsoft.Practices.EnterpriseLibrary.Data;

	using BraveNor.LIMS.DAL.BusinessEntities;

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Blocker Code Smell", "S2437", Justification = "Integration with legacy SPs")]
	internal sealed class UserGroupInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<UserGroup>
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Info Code Smell", "S2360", Justification = "Needed by LLBLGen")]
		public UserGroupInsertFactory()
		{
		}

		#region IInsertFactory Members

		/// <summary>
		/// UserGroupID is not sent as an input; the id comes back through the output parameter
		/// added at the end.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, UserGroup userGroup)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("InsertUserGroup");

			db.AddInParameter(dbCommand, "locationID",  System.Data.DbType.Int32, userGroup.LocationID);
			// Each nullable property takes one of two paths: a null value adds the parameter
			// through the overload that takes no value, and anything else passes the value. Either
			// way the parameter is present, so the procedure always receives all nine named
			// inputs.
			if (userGroup.GroupName == null)
			{
				db.AddInParameter(dbCommand, "groupName",  System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "groupName",  System.Data.DbType.String, userGroup.GroupName);
			}
			if (userGroup.GroupDescription == null)
			{
				db.AddInParameter(dbCommand, "groupDescription",  System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "groupDescription",  System.Data.DbType.String, userGroup.GroupDescription);
			}
			if (userGroup.Active == null)
			{
				db.AddInParameter(dbCommand, "active",  System.Data.DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "active",  System.Data.DbType.Boolean, userGroup.Active);
			}
			if (userGroup.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags",  System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags",  System.Data.DbType.Int32, userGroup.Flags);
			}
			if (userGroup.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn",  System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn",  System.Data.DbType.DateTime, userGroup.LastUpdatedOn);
			}
			if (userGroup.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy",  System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy",  System.Data.DbType.String, userGroup.LastUpdatedBy);
			}
			if (userGroup.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn",  System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn",  System.Data.DbType.DateTime, userGroup.CreatedOn);
			}
			if (userGroup.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy",  System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy",  System.Data.DbType.String, userGroup.CreatedBy);
			}
			// A size of 4 matches the four bytes of an Int32. The value is filled in only after
			// the command executes.
			db.AddOutParameter(dbCommand, "userGroupID", DbType.Int32, 4);
			return dbCommand;
		}

		/// <summary>
		/// Called after the command has run, using the same command object. The (int) unboxing cast
		/// succeeds only when the parameter value read back holds an Int32.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, UserGroup userGroup)
		{
			var newID = (int) db.GetParameterValue(command, "UserGroupID");
			userGroup.UserGroupID = newID;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// userGroupID is listed alongside the inputs, so an error that names the output
			// parameter still maps to UserGroupID.
			switch (dbParameter)
			{
				case "userGroupID":
					return "UserGroupID";
				case "locationID":
					return "LocationID";
				case "groupName":
					return "GroupName";
				case "groupDescription":
					return "GroupDescription";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				default:
					throw new ArgumentException(GenericResources.InvalidParameterName.FormattedWith(), dbParameter);
			}
		}
		#endregion
	}
}
