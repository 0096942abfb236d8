using System;
using System.Data;
using System.Data.Common; 
using System.Globalization; 
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region class UserToRoleUpdateFactory

	/// <summary>Creates the <see cref="DbCommand"/> to execute against a database for updating a record from the <see cref="UserToRole"/> table.</summary>
	internal class UserToRoleUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<UserToRole>
	{
		/// <summary>Instantiates an object of type UserToRoleUpdateFactory.</summary>
		public UserToRoleUpdateFactory()
		{
		}

		/// <summary>Constructs an <see cref="DbCommand"/> for updating a record in the <c>UserToRole</c> table.</summary>
		/// <param name="db">An object derived from the <see cref="Database"/> class that represents the target database to execute against.</param>
		/// <param name="userToRole">An <see cref="UserToRole" /> object used to supply values for the columns being updated.</param>
		public DbCommand ConstructUpdateCommand(Database db, UserToRole userToRole)
		{
			// Parameters are added by name, so their order does not matter to the procedure.
			DbCommand command = db.GetStoredProcCommand("UpdateUserToRole");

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
			db.AddInParameter(command, "locationID", DbType.Int32, userToRole.LocationID);
			db.AddInParameter(command, "roleID", DbType.Int32, userToRole.RoleID);
			// The user name is sent under the parameter name "userName".
			if (userToRole.UserName == null)
				db.AddInParameter(command, "userName", DbType.String);
			else
				db.AddInParameter(command, "userName", DbType.String, userToRole.UserName);
			if (userToRole.UserInitial == null)
				db.AddInParameter(command, "userInitial", DbType.String);
			else
				db.AddInParameter(command, "userInitial", DbType.String, userToRole.UserInitial);
			
			if (!userToRole.DivisionID.HasValue)
				db.AddInParameter(command, "divisionID", DbType.Int16);
			else
				db.AddInParameter(command, "divisionID", DbType.Int16, userToRole.DivisionID);
			
			if (!userToRole.DefaultLocationID.HasValue)
				db.AddInParameter(command, "defaultLocationID", DbType.Int32);
			else
				db.AddInParameter(command, "defaultLocationID", DbType.Int32, userToRole.DefaultLocationID);
			
			// IsDefault is sent without a null check.
			db.AddInParameter(command, "isDefault", DbType.Boolean, userToRole.IsDefault);
			
			if (!userToRole.Flags.HasValue)
				db.AddInParameter(command, "flags", DbType.Int32);
			else
				db.AddInParameter(command, "flags", DbType.Int32, userToRole.Flags);
			// The key is an input that selects the row; it is not read back.
			db.AddInParameter(command, "userToRole", DbType.Int32, userToRole.UserToRoleID);
			return command;
		}

		/// <summary>Gets the name of the <see cref="UserToRole"/> property using the database connected to UserToRole column name.</summary>
		/// <param name="dbParameter">The database column name to map to <see cref="UserToRole"/> property name.</param>
		/// <exception cref="System.ArgumentException">Thrown when an invalid <paramref name="dbParameter"/> is specified.</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The "userToRole" parameter maps to the UserToRoleID property.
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
				case "roleID":
					return "RoleID";
				case "userName":
					return "UserName";
				case "userInitial":
					return "UserInitial";
				case "userToRole":
					return "UserToRoleID";
				case "divisionID":
					return "DivisionID";
				case "defaultLocationID":
					return "DefaultLocationID";
				case "isDefault":
					return "IsDefault";
				case "flags":
					return "Flags";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}

	#endregion
}
