using System;
using System.Data;
using System.Data.Common; 
using System.Globalization; 
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{ 
	#region class UserToRoleInsertFactory

	/// <summary>Creates the <see cref="DbCommand"/> to execute against a database for inserting a record into the <see cref="UserToRole"/> table.</summary>
	internal sealed class UserToRoleInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<UserToRole>
	{
		/// <summary>Instantiates an object of type UserToRoleInsertFactory.</summary>
		public UserToRoleInsertFactory()
		{
		}
		/// <summary>Constructs an <see cref="DbCommand"/> object for inserting a record into the <c>UserToRole</c> table.</summary>
		/// <param name="db">An object derived from the <see cref="Database"/> class that represents the target database to execute against.</param>
		/// <param name="userToRole">An <see cref="UserToRole" /> object used to define the value for each of columns in the table.</param>
		public DbCommand ConstructInsertCommand(Database db, UserToRole userToRole)
		{
			// Nullable values are added without a value when empty, so the procedure gets a null
			// and not a boxed null argument.
			DbCommand command = db.GetStoredProcCommand("InsertUserToRole");

			if (!userToRole.Active.HasValue)
				db.AddInParameter(command, "active",  DbType.Boolean);
			else
				db.AddInParameter(command, "active",  DbType.Boolean, userToRole.Active);
			
			if (userToRole.CreatedBy == null)
				db.AddInParameter(command, "createdBy", DbType.String);
			else
				db.AddInParameter(command, "createdBy", DbType.String, userToRole.CreatedBy);
			
			if (!userToRole.CreatedOn.HasValue)
				db.AddInParameter(command, "createdOn",  DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn",  DbType.DateTime, userToRole.CreatedOn);
			
			if (userToRole.LastUpdatedBy == null)
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, userToRole.LastUpdatedBy);
			if (!userToRole.LastUpdatedOn.HasValue)
				db.AddInParameter(command, "lastUpdatedOn",  DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn",  DbType.DateTime, userToRole.LastUpdatedOn);
			// LocationID and RoleID are sent as given, with no null branch.
			db.AddInParameter(command, "locationID", DbType.Int32, userToRole.LocationID);
			// This parameter is spelled "RoleID" here, while update uses "roleID".
			db.AddInParameter(command, "RoleID", DbType.Int32, userToRole.RoleID);
			if (userToRole.UserName == null)
				db.AddInParameter(command, "userName", DbType.String);
			else
				db.AddInParameter(command, "userName", DbType.String, userToRole.UserName);
			if (userToRole.UserInitial == null)
				db.AddInParameter(command, "userInitial", DbType.String);
			else
				db.AddInParameter(command, "userInitial", DbType.String, userToRole.UserInitial);

			if (!userToRole.DivisionID.HasValue)
				db.AddInParameter(command, "divisionID",  DbType.Int16);
			else
				db.AddInParameter(command, "divisionID",  DbType.Int16, userToRole.DivisionID);
			if (!userToRole.DefaultLocationID.HasValue)
				db.AddInParameter(command, "defaultLocationID",  DbType.Int32);
			else
				db.AddInParameter(command, "defaultLocationID",  DbType.Int32, userToRole.DefaultLocationID);
			
			// IsDefault is sent without a null check, unlike the columns around it.
			db.AddInParameter(command, "isDefault", DbType.Boolean, userToRole.IsDefault);
			
			if (!userToRole.Flags.HasValue)
				db.AddInParameter(command, "flags",  DbType.Int32);
			else
				db.AddInParameter(command, "flags",  DbType.Int32, userToRole.Flags);
			// The new key comes back through this output parameter. SetNewID reads it after the
			// command runs.
			db.AddOutParameter(command, "userToRole", DbType.Int32, userToRole.UserToRoleID);
			return command;
		}

		/// <summary>Sets the new identifier in the business object by obtaining it from <see cref="db"/> using <see cref="command"/>.</summary>
		/// <param name="db">An object derived from the <see cref="Database"/> class that represents the target database for which new id should be obtained.</param>
		/// <param name="command">An object used to access the output parameter storing the new id.</param>
		/// <param name="userToRole">The <see cref="UserToRole" /> object for which to set the new ID.</param>
		public void SetNewID(Database db, DbCommand command, UserToRole userToRole)
		{
			// This unboxing cast throws if the procedure leaves the output as DBNull or returns
			// something other than an int.
			var userToRoleID = (int)db.GetParameterValue(command, "userToRole");
			userToRole.UserToRoleID = userToRoleID;
		}

		/// <summary>Gets the name of the <see cref="UserToRole"/> property using the database connected to UserToRole column name.</summary>
		/// <param name="dbParameter">The database column name to map to <see cref="UserToRole"/> property name.</param>
		/// <exception cref="ArgumentException">Thrown when an invalid <paramref name="dbParameter"/> is specified.</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only these names map. "userToRole" is not listed and would throw.
			switch (dbParameter)
			{
				case "active":
					return "Active";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "roleToFuncToPermissionID":
					return "RoleToFuncToPermissionID";
				case "userName":
					return "UserName";
				case "divisionID":
                    return "DivisionID";
				case "defaultLocationID":
                    return "DefaultLocationID";
				case "isDefault":
                    return "IsDefault";
				case "flags":
                    return "Flags";
				case "RoleID":
                    return "RoleID";
				case "userInitial":
                    return "UserInitial";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
	#endregion
}
