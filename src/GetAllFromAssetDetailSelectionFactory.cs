using System;
using System.Linq;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory class to construct an SqlCommand to Select from a specific database table.
	/// </summary>
	internal sealed class GetAllFromAssetDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		///  Contruct a DbCommand as stored proc"GetAllFromAssetDetail"
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// This list procedure takes no parameters, so the identity argument is not used.
			return db.GetStoredProcCommand("GetAllFromAssetDetail");
		}
		/// <summary>
		/// Maps a Parameter Name to a Business Entity Property on NullableIdentity
		/// </summary>
		/// <param name="dbParameter">Parameter Name that the Property is mapped to</param>
		/// <returns>NullableIdentity Business Entity Property Name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// No parameters exist for this command, so every name is rejected with
			// ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
