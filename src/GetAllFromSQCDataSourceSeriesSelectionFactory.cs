/*
 * Builds the parameterless command for the stored procedure that returns every SQCDataSourceSeries
 * row.
 */
using System.Data.Common;
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess 
{ 
	internal sealed class GetAllFromSQCDataSourceSeriesSelectionFactory: ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectFactory<NullableIdentity>
		/// <summary>
		/// nullableIdentity is not read; it only satisfies the ISelectionFactory signature.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromSQCDataSourceSeries");
		}
		#endregion
		#region IDbToBusinessEntityNameMapper
		/// <summary>
		/// The command has no parameters, so every name passed here is unknown and
		/// ArgumentException is always thrown.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	}
	
}
