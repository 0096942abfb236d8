/*
 * Builds the UpdateUserGroup call from a UserGroup, and maps the procedure's parameter names back
 * to entity properties when reporting validation errors. Unlike the insert factory, it sends
 * UserGroupID as an ordinary input and adds no output parameter, so there is no id to read back
 * afterwards. The command and the switch use the same ten lower-camel names, which the
 * repository's error handler relies on when it maps a reported name.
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
	internal class UserGroupUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<UserGroup>
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Info Code Smell", "S2360", Justification = "Needed by LLBLGen")]
		public UserGroupUpdateFactory()
		{
		}

		#region IUpdateFactory Members

		public DbCommand ConstructUpdateCommand(Database db, UserGroup userGroup)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateUserGroup");

			// userGroupID and locationID are always added with their values; only the eight
			// properties after them go through a null check.
			db.AddInParameter(dbCommand, "userGroupID",  System.Data.DbType.Int32, userGroup.UserGroupID);
			db.AddInParameter(dbCommand, "locationID",  System.Data.DbType.Int32, userGroup.LocationID);
			// A null property is added through the value-less overload, and a set property is
			// added with its value. For example, a GroupName of "Lab A" is sent as "Lab A", while
			// a null GroupDescription still produces a groupDescription parameter with no value
			// supplied.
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
			// CreatedOn and CreatedBy are sent on update just as on insert, so whatever the entity
			// holds here is passed to the procedure.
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
			return dbCommand;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Names are matched case-sensitively. An unlisted name such as "UserGroupID" throws
			// ArgumentException, which then replaces the database error the handler was
			// translating.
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
