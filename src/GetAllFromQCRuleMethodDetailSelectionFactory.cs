/*
 * Builds the command for the stored procedure that lists QC rule method details. The procedure
 * takes no arguments, so the NullableIdentity passed in is never read.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromQCRuleMethodDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<NullableIdentity> Members

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromQCRuleMethodDetail");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// No parameter is ever sent, so every name given here is rejected with an
			// ArgumentException.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}


		#endregion
	}
}
