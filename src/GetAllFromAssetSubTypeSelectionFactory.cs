using System;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///		GetAllFromAssetSubTypeSelectionFactory for the AssetSubType domain type
	///
	/// </summary>
	internal sealed class GetAllFromAssetSubTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<NullableIdentity> Members
		/// <summary>
		/// Constructs the select command for using the specified nullableIdentity.
		/// </summary>
		/// <param name="db"></param>
		/// <param name="nullableIdentity">nullableIdentity for this query</param>
		/// <returns>The constructed DbCommand instance</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The procedure takes no parameters. The NullableIdentity exists only to satisfy the
			// selection factory interface and is never read.
			return db.GetStoredProcCommand("GetAllFromAssetSubType");
		}

		/// <summary>
		/// Currently throws ArgumentException if dbParameter is invalid.
		/// Currently cannot return null.
		/// Returns name of class property to which dbParameter maps.
		/// </summary>
		/// <param name="dbParameter">The original name of the DB parameter in Select procedure.</param>
		/// <returns>The name of the class property to which dbParameter maps.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
				// This query has no parameters, so no name can map. Any mapping request, such as
				// one from a validation error, throws ArgumentException.
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	}
}
