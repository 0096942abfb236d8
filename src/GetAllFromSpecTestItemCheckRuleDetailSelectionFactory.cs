using System;
using System.Globalization;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
		/// <summary>
	/// This class implements the ISelectionFactory interface which is responsible for
	/// constructing the DbCommand with the SelectCommandTemplate of the stored proc defined
	/// in the stored command file
	/// </summary>
	internal sealed class GetAllFromSpecTestItemCheckRuleDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{


		#region IStoredProcCommandFactory Members
		/// <summary>
		/// Build the Select Stored Proc Command for  entity
		/// </summary>
		/// <param name="db">The database instance</param>
		/// <param name="nullableIdentity">The NullableIdentity property</param>
		/// <returns>A DbCommand</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// Takes no parameters, so the NullableIdentity argument is never read.
			return db.GetStoredProcCommand("GetAllFromSpecTestItemCheckRuleDetail");
		}
		#endregion


		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// This selection has no parameters, so every name is rejected with ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion


	}

}
