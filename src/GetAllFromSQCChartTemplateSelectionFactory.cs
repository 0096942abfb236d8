using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Class for creating selects for for SQCChartTemplate objects
	/// 
	/// </summary>
	internal sealed class GetAllFromSQCChartTemplateSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Implementation of ISelectionFactory

		/// <summary>
		/// Constructs the select command.
		/// </summary>
		/// <param name="db">The db.</param>
		/// <param name="nullableIdentity">The nullable identity.</param>
		/// <returns></returns>
		public System.Data.Common.DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{	
			// The identity argument is ignored because this procedure takes no parameters.
			return db.GetStoredProcCommand("GetAllFromSQCChartTemplate");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the db parameter to business entity property.
		/// </summary>
		/// <param name="dbParameter">The db parameter.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException">if an invalid field name is passed to the method</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			//
			// SqlException isn't thrown for missing parameters on stored procedures that don't expect 
			// any anyway, so do not expect to ever hit this exception.
			//			
			throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
