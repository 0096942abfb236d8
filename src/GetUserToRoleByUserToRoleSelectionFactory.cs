using System;
using System.Data;
using System.Data.Common; 
using System.Globalization; 
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region class GetUserToRoleByUserToRoleSelectionFactory

	/// <summary>Creates the <see cref="DbCommand"/> to execute against a database for querying a <see cref="UserToRole"/> object by <c>GetUserToRoleByUserToRole</c>.</summary>
	internal sealed class GetUserToRoleByUserToRoleSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{ 		
		/// <summary>Constructs an <see cref="DbCommand"/> for querying the <c>UserToRole</c> table.</summary>
		/// <param name="db">An object derived from the <see cref="Database"/> class that represents the target database to execute against.</param>
		/// <param name="userToRole">An object used to define values for input parameters.</param>
		public DbCommand ConstructSelectCommand(Database db, int userToRole)
		{		
			// The key is passed under the parameter name "userToRole", matching the delete and
			// update procedures.
			DbCommand command = db.GetStoredProcCommand("GetUserToRoleByUserToRole");
			// Set input parameters. 
			db.AddInParameter(command, "userToRole", DbType.Int32, userToRole);
			return command;
		}

		/// <summary>Gets the name of the <see cref="UserToRole"/> property using the database connected to UserToRole column name.</summary>
		/// <param name="dbParameter">The database column name to map to <see cref="UserToRole"/> property name.</param>
		/// <exception cref="System.ArgumentException">Thrown when an invalid <paramref name="dbParameter"/> is specified.</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The returned name is the parameter name itself, not the UserToRoleID property.
			switch (dbParameter)
			{
				case "userToRole":
					return "userToRole";
			}		
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		
	}
	#endregion
}
