using System;
using System.Data;
using System.Data.Common; 
using System.Globalization; 
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region class GetUserToRoleSearchSelectionFactory

	/// <summary>Creates the <see cref="DbCommand"/> to execute against a database for querying a <see cref="UserToRole"/> object by <c>GetUserToRoleSearch</c>.</summary>
	internal sealed class GetUserToRoleSearchSelectionFactory : ISelectionFactory<GetUserToRoleSearchIdentity>, IDbToBusinessEntityNameMapper
	{ 		
		/// <summary>Constructs an <see cref="DbCommand"/> for querying the <c>UserToRole</c> table.</summary>
		/// <param name="db">An object derived from the <see cref="Database"/> class that represents the target database to execute against.</param>
		/// <param name="domainObject">An object used to define values for input parameters.</param>
		public DbCommand ConstructSelectCommand(Database db, GetUserToRoleSearchIdentity domainObject)
		{		
			// Null criteria are passed straight to AddInParameter, so whether a null means "no
			// filter" is decided by the procedure.
			DbCommand command = db.GetStoredProcCommand("GetUserToRoleSearch");
			// Set input parameters. 
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "roleID", DbType.Int32, domainObject.RoleID);
			db.AddInParameter(command, "userName", DbType.String, domainObject.UserName);
			// CurrentPage and PageSize are passed through unchecked, so zero, negative or null
			// values reach the procedure unchanged.
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			// UserToRole is an int? but is sent as DbType.String.
			db.AddInParameter(command, "userToRole", DbType.String, domainObject.UserToRole);
			db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(command, "isDefault", DbType.Boolean, domainObject.IsDefault);
			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
		    db.AddInParameter(command, "MultipleLocationIds", DbType.String, domainObject.MultipleLocationIds);
			return command;
		}

		/// <summary>Gets the name of the <see cref="UserToRole"/> property using the database connected to UserToRole column name.</summary>
		/// <param name="dbParameter">The database column name to map to <see cref="UserToRole"/> property name.</param>
		/// <exception cref="System.ArgumentException">Thrown when an invalid <paramref name="dbParameter"/> is specified.</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Most names map back to themselves in lower case, while the last three map to
			// property-cased names; MultipleLocationIds has no entry and throws.
			switch (dbParameter)
			{		
				case "active":
					return "active";
				case "locationID":
					return "locationID";
				case "roleID":
					return "roleID";
				case "userName":
					return "userName";
				case "currentPage":
					return "currentPage";
				case "pageSize":
					return "pageSize";
				case "sortBy":
					return "sortBy";
				case "userToRole":
					return "userToRole";
				case "divisionID":
					return "DivisionID";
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
