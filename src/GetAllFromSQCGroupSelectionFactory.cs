using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DataAccessGeneric = BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Constructs select commands for "GetAllFromSQCGroup" dynamic queries.
	/// </summary>
	internal sealed class GetAllFromSQCGroupSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetAllFromSQCGroupSelectionFactory"/> class. 
		/// </summary>
		public GetAllFromSQCGroupSelectionFactory()
		{
		}

		/// <summary>
		/// Constructs the select command for a specified Identity object.
		/// </summary>
		/// <param name="db">The context database object on which to create the command.</param>
		/// <param name="nullableIdentity">A <see cref="NullableIdentity"/> object.</param>
		/// <returns>
		/// Returns the resulting select command.
		/// </returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// No parameters are added, so the mapper below has nothing to map.
			return db.GetStoredProcCommand("GetAllFromSQCGroup");
		}

		/// <summary>
		/// Maps the name of the DB parameter to business entity property.
		/// </summary>
		/// <param name="dbParameter">The name of the DB parameter.</param>
		/// <returns>
		/// Returns the name of the business entity property <paramref name="dbParameter"/> is mapped to.
		/// </returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// This selection takes no parameters, so every name falls to the ArgumentException.
			switch (dbParameter)
			{
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccessGeneric.GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
