/*
 * Builds the command for the parameterless GetAllFromObjectLocking stored procedure, so the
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
  /// Defines the structured query to execute GetAllFromObjectLocking
  /// </summary>
	internal sealed class GetAllFromObjectLockingSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromObjectLocking");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// This query has no database parameters, so every name is rejected with an
		/// ArgumentException whose parameter name is the value passed in.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
