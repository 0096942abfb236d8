using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Summary description for OvenSelectionFactory.
	/// </summary>
	internal sealed class GetAllFromOvenSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{

		#region ISelectionFactory Members

		/// <summary>
		/// Constructs a command to get all ovens.  
		/// </summary>
		/// <param name="db">The Microsoft.Practices.EnterpriseLibrary.Data.Database containing the Oven.</param>
		/// <param name="nullableIdentity">An empty identity; no parameters are passed.</param>
		/// <returns>A Microsoft.Practices.EnterpriseLibrary.Data.DbCommand for the settings.</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromOven");
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps Oven DAL parameters to Oven object properties
		/// </summary>
		/// <param name="dbParameter">The database parameter name</param>
		/// <returns>The Oven object property name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The command has no parameters, so every name throws. The formatted resource text is
			// the message and dbParameter is passed as the parameter name.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture
				, GenericResources.InvalidParameterName)
				, dbParameter);
		}
		#endregion
	}
}
