/*
 * Builds the command that runs the GetAllFromLimitCode stored procedure with no parameters, and
 * supplies a name mapper that accepts no names.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Summary description for GetAllFromLimitCodeSelectionFactory.
	/// </summary>
	internal sealed class GetAllFromLimitCodeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromLimitCode");
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The command sends no parameters, so no reported name can match one, and every call
			// throws with that name as the message.
			throw new ArgumentException(dbParameter);
		}
		#endregion
	}
}
