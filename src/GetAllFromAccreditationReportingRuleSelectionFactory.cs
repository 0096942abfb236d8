/*
 * Builds the parameterless GetAllFromAccreditationReportingRule command. The NullableIdentity
 * argument is there only to fit ISelectionFactory and is ignored.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromAccreditationReportingRuleSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetAllFromAccreditationReportingRuleSelectionFactory()
		{
		}

		#region ISelectionFactory<NullableIdentity> Members

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// Each call makes a new command, so calls do not share parameter state.
			return db.GetStoredProcCommand("GetAllFromAccreditationReportingRule");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// The command has no parameters to map, so every name throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion

	}

}
