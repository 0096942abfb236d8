using System;
using System.Data.Common; 
using System.Globalization; 
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region class GetAllFromUserToRoleSelectionFactory

	/// <summary>Creates the <see cref="DbCommand"/> to execute against a database for querying a <see cref="UserToRole"/> object by <c>GetAllFromUserToRole</c>.</summary>
	internal sealed class GetAllFromUserToRoleSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{ 
		/// <summary>Constructs an <see cref="DbCommand"/> for querying the <c>UserToRole</c> table.</summary>
		/// <param name="db">An object derived from the <see cref="Database"/> class that represents the target database to execute against.</param>
		/// <param name="nullableIdentity">An object used to define values for input parameters.</param>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The procedure takes no parameters, so the identity argument is ignored.
			return db.GetStoredProcCommand("GetAllFromUserToRole");
		}

		/// <summary>Gets the name of the <see cref="UserToRole"/> property using the database connected to UserToRole column name.</summary>
		/// <param name="dbParameter">The database column name to map to <see cref="UserToRole"/> property name.</param>
		/// <exception cref="System.ArgumentException">Thrown when an invalid <paramref name="dbParameter"/> is specified.</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// With no parameters, no parameter name can be mapped, so a validation error for this
			// query always ends in ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		
	}
	#endregion
}
