using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///		GetAssetSubTypeByAssetSubTypeIDSelectionFactory for the AssetSubType domain type in AssetSubType
	///
	/// </summary>
	internal sealed class GetAssetSubTypeByAssetSubTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<Int32> Members
		/// <summary>
		/// Constructs the select command for using the specified AssetSubTypeID.
		/// </summary>
		/// <param name="db"></param>
		/// <param name="AssetSubTypeID">The AssetSubTypeID used as the filter criteria for this query</param>
		/// <returns>The constructed DbCommand instance</returns>
		public DbCommand ConstructSelectCommand(Database db, int AssetSubTypeID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetAssetSubTypeByAssetSubTypeID");
			// The parameter name here is Pascal case, unlike the camel-case names in the insert
			// and update factories. The mapper below matches it exactly.
			db.AddInParameter(dbCommand, "AssetSubTypeID", DbType.Int32, AssetSubTypeID);
			return dbCommand;
		}

		/// <summary>
		/// Returns name of class property to which <paramref name="dbParameter"/> maps.
		/// </summary>
		/// <seealso cref="IDbToBusinessEntityNameMapper"/>
		/// <param name="dbParameter">The original name of the DB parameter in Find procedure.</param> 
		/// <returns>The name of the class property to which <paramref name="dbParameter"/> maps.</returns>
		/// <exception cref="ArgumentException">
		/// Thrown if <paramref name="dbParameter"/> is invalid.
		/// </exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The comparison is case-sensitive, so a database error that names "assetSubTypeID"
			// will not map and throws.
			if(dbParameter == "AssetSubTypeID")
				return "AssetSubTypeID";
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	}
}
