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
	internal sealed class GetAssetDetailByAssetDetailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		///  Contruct a DbCommand as stored proc"GetAssetDetailByAssetDetailID"
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, int AssetDetailID)
		{
			// The single parameter name must match the procedure parameter exactly.
			DbCommand cmd = db.GetStoredProcCommand("GetAssetDetailByAssetDetailID");
			// Sent as a non-nullable Int32, so there is no way to request a null id through this
			// factory.
			db.AddInParameter(cmd, "AssetDetailID", DbType.Int32, AssetDetailID);

			return cmd;
		}
		/// <summary>
		/// Maps a Parameter Name to a Business Entity Property on Int32
		/// </summary>
		/// <param name="dbParameter">Parameter Name that the Property is mapped to</param>
		/// <returns>Int32 Business Entity Property Name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Exact, case-sensitive match against the one parameter this command adds.
			if (dbParameter == "AssetDetailID")
				return "AssetDetailID";

			// Every other name throws ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
