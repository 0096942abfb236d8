using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory class to construct an SqlCommand to Select from a specific database table.
	/// </summary>
	internal sealed class GetAssetDetailByAssetIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		///  Contruct a DbCommand as stored proc"GetAssetDetailByAssetID"
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, int AssetID)
		{
			// The parameter name must match the procedure parameter exactly.
			DbCommand cmd = db.GetStoredProcCommand("GetAssetDetailByAssetID");
			// Sent as a non-nullable Int32.
			db.AddInParameter(cmd, "AssetID", DbType.Int32, AssetID);

			return cmd;
		}
		/// <summary>
		/// Maps a Parameter Name to a Business Entity Property on Int32
		/// </summary>
		/// <param name="dbParameter">Parameter Name that the Property is mapped to</param>
		/// <returns>Int32 Business Entity Property Name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Exact, case-sensitive match; every other name falls through and throws.
			if (dbParameter == "AssetID")
				return "AssetID";

			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
