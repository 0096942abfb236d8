using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates the SELECT command to retrieve all <see cref="JobTypeDetail"/> business entities from the database.
	/// </summary>
	internal sealed class GetAllFromJobTypeDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{

		public GetAllFromJobTypeDetailSelectionFactory()

		{

		}

		/// <summary>
		/// The procedure takes no parameters, so the identity argument is ignored.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromJobTypeDetail");
		}

		/// <summary>
		/// Helper to map the name of a database parameter to the name of a business entity property.
		/// </summary>
		/// <param name="dbParameter">The name of a database parameter to map to a business entity property.</param>
		/// <returns>The business entity property name corresponding to the <paramref name="dbParameter"/>.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{

			// With no parameters there is no name to map, so every call throws.
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

		}

	}
}
