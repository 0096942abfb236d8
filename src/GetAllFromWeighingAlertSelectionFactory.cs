namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;


	internal sealed class GetAllFromWeighingAlertSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<NullableIdentity> Members
		/// <summary>
		/// The identity is not used because the procedure takes no parameters.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// User-defined parameters
			// NullableIdentity defines nothing to define. (0 parameter)
			
			// No paged parameters
			
			return db.GetStoredProcCommand("GetAllFromWeighingAlert");
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// Map database parameters to GetAllFromWeighingAlert factory parameters
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// NullableIdentity defines nothing to define. (0 parameter)			
			// No paged parameters
			throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	}
}
