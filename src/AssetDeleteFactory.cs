using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///		Delete Factory
	///   This logic is related to how the stored procedure invocation is constructed along with the specific delete logic for a Session of type Asset
	/// </summary>
	internal sealed class AssetDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<int> Members
		/// <summary>
		///		Constructs the delete command
		/// </summary>
		/// <param name="db"></param>
		/// <param name="AssetID">The Asset Id which is the one being deleted</param>
		/// <returns></returns>
		public DbCommand ConstructDeleteCommand(Database db, int AssetID)
		{
			// Create the Command Object
			DbCommand cmd = db.GetStoredProcCommand("DeleteAsset");

			// The parameter name is Pascal case, and the mapper below matches it exactly.
			db.AddInParameter(cmd, "AssetID", DbType.Int32, AssetID);

			return cmd;
		}

		/// <summary>
		/// Currently throws ArgumentException if dbParameter is invalid.
		/// Currently cannot return null.
		/// Returns name of class property to which dbParameter maps.
		/// </summary>
		/// <param name="dbParameter">The original name of the DB parameter in Find procedure.</param>
		/// <returns>The name of the class property to which dbParameter maps.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The comparison is case-sensitive, and any name other than "AssetID" throws.
			if(dbParameter == "AssetID")
				return "AssetID";
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	}
}
