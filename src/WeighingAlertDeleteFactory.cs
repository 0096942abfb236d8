/*
 * Builds the DeleteWeighingAlert stored-procedure command for one alert ID and maps its single
 * parameter name for error reporting.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System.Data;
	using System.Data.Common;
	using System.Transactions;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System;
	using System.Globalization;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	internal sealed class WeighingAlertDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<long> Members
		public DbCommand ConstructDeleteCommand(Database db, long weighingAlertID)
		{
			DbCommand cmd;
			cmd = db.GetStoredProcCommand("DeleteWeighingAlert");
			// The long ID is bound as Int64, under the name the mapper below recognises.
			db.AddInParameter(cmd, "weighingAlertID", DbType.Int64, weighingAlertID);

			return cmd;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// Map database parameters to WeighingAlert delete factory parameters
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Returns "weighingAlertID" unchanged rather than a PascalCase property name, unlike
			// the insert factory. Every other name, null included, throws ArgumentException.
			switch (dbParameter)
			{				
					case "weighingAlertID":
						return "weighingAlertID";
							default:
				throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
	
			}	
		}
		#endregion
	}
}
