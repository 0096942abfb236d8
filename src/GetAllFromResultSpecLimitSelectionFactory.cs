using System;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates new instance of a Select command for the ResultSpecLimit entity using the stored procedure
	/// </summary>
	internal  sealed class GetAllFromResultSpecLimitSelectionFactory :  ISelectionFactory<NullableIdentity>
	{
		#region ISelectionFactory<NullableIdentity> Members



		/// <summary>
		/// Build a <see cref="DbCommand"/> to retrieve all ResultSpecLimits
		/// </summary>
		/// <param name="db">The <see cref="Database"/> object to use to create the command</param>
		/// <param name="nullableIdentity">The Nullable Identity Object </param>
		/// <returns>The prepared <see cref="DbCommand"/> object.</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// This procedure takes no parameters, so the identity argument is never read and may
			// be null.
			return db.GetStoredProcCommand("GetAllFromResultSpecLimit");

		}

		/// <summary>
		/// Takes a database parameter name and returns the matching business entity property name.
		/// </summary>
		/// <param name="dbParameter">The database parameter name to map.</param>
		/// <returns>The business entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Because the command has no parameters, any name asked for is invalid and always
			// throws.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName),dbParameter);
		}

		#endregion
	}//end of class
}
