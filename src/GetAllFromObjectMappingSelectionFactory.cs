/*
 * Builds the command for the parameterless GetAllFromObjectMapping stored procedure, so the
 * NullableIdentity argument is never read.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Defines the structured query to execute GetAllFromObjectMapping
  /// </summary>
	internal sealed class GetAllFromObjectMappingSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromObjectMapping");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// No parameter exists to map, so every name is rejected with an ArgumentException carrying
		/// the given name.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
