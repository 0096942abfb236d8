using System;
using System.Data;
using System.Data.Common; 
using System.Globalization; 
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region class UserToRoleDeleteFactory

	/// <summary>Creates the <see cref="DbCommand"/> to execute against a database for deleting a record from the <see cref="UserToRole"/> table.</summary>
	internal sealed class UserToRoleDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		/// <summary>Constructs an <see cref="DbCommand"/> for deleting a record from the <c>UserToRole</c> table.</summary>
		/// <param name="db">An object derived from the <see cref="Database"/> class that represents the target database to execute against.</param>
		/// <param name="userToRole">An object identifier used to create the delete <c>DbCommand</c>.</param>
		public DbCommand ConstructDeleteCommand(Database db, int userToRole)
		{
			// Deletion is by the key alone, with no concurrency columns sent.
			DbCommand command = db.GetStoredProcCommand("DeleteUserToRole");
			// Set input parameters. 
			db.AddInParameter(command, "userToRole", DbType.Int32, userToRole);
			return command;
		}

		/// <summary>Gets the name of the <see cref="UserToRole"/> property using the database connected to UserToRole column name.</summary>
		/// <param name="dbParameter">The database column name to map to <see cref="UserToRole"/> property name.</param>
		/// <exception cref="System.ArgumentException">Thrown when an invalid <paramref name="dbParameter"/> is specified.</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// Maps the key parameter to UserToRoleID.
				case "userToRole":
					return "UserToRoleID";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
	#endregion
}
