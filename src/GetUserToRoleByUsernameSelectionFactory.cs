using System;
using System.Data;
using System.Data.Common; 
using System.Globalization; 
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region class GetUserToRoleByUsernameSelectionFactory

	/// <summary>Creates the <see cref="DbCommand"/> to execute against a database for querying a <see cref="UserToRole"/> object by <c>GetUserToRoleByUsername</c>.</summary>
	internal sealed class GetUserToRoleByUsernameSelectionFactory : ISelectionFactory<GetUserToRoleByUsernameIdentity>, IDbToBusinessEntityNameMapper
	{ 		
		/// <summary>Constructs an <see cref="DbCommand"/> for querying the <c>UserToRole</c> table.</summary>
		/// <param name="db">An object derived from the <see cref="Database"/> class that represents the target database to execute against.</param>
		/// <param name="domainObject">An object used to define values for input parameters.</param>
		public DbCommand ConstructSelectCommand(Database db, GetUserToRoleByUsernameIdentity domainObject)
		{		
			// The procedure name differs from the class name, and it takes both the user name and
			// the division.
			DbCommand command = db.GetStoredProcCommand("GetUserToRoleByUserNameDivision");
			// Set input parameters. 
			db.AddInParameter(command, "username", DbType.String, domainObject.UserName);
			// DivisionID is a nullable short, sent as Int16 to match the reader, which uses
			// GetInt16.
			db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
			return command;
		}

		/// <summary>Gets the name of the <see cref="UserToRole"/> property using the database connected to UserToRole column name.</summary>
		/// <param name="dbParameter">The database column name to map to <see cref="UserToRole"/> property name.</param>
		/// <exception cref="System.ArgumentException">Thrown when an invalid <paramref name="dbParameter"/> is specified.</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the two input parameters can be mapped; a validation error naming any other
			// parameter throws ArgumentException.
			switch (dbParameter)
			{		
				case "username":
					return "UserName";
				case "divisionID":
					return "DivisionID";
			}		
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		
	}
	#endregion
}
