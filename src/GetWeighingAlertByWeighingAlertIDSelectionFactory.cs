/*
 * Builds the stored-procedure command that fetches one weighing alert by its ID, and maps the
 * procedure's single parameter name back when an error is reported.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;	
	
    internal sealed class GetWeighingAlertByWeighingAlertIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<long> Members
		public DbCommand ConstructSelectCommand(Database db, long weighingAlertID)
		{
			DbCommand cmd;
			cmd = db.GetStoredProcCommand("GetWeighingAlertByWeighingAlertID");
			// The ID is bound as Int64 to match the long argument. Its name must match the
			// procedure's parameter and is the only name the mapper below accepts.
			db.AddInParameter(cmd, "weighingAlertID", DbType.Int64, weighingAlertID);

			return cmd;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// Map database parameters to GetWeighingAlertByWeighingAlertID factory parameters
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is case-sensitive. Only "weighingAlertID" is recognised, and it is returned
			// unchanged; any other name, null included, reaches default and throws
			// ArgumentException.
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
