/*
 * Builds the DeleteLimitCode stored-procedure command with the limit code's ID as its only
 * parameter, and maps that parameter's name back for error reporting.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Summary description for LimitCodeDeleteFactory.
	/// </summary>
	internal sealed class LimitCodeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{

		#region Constructor

		public LimitCodeDeleteFactory()
		{
		}

		#endregion

		#region IDeleteFactory Members
		public DbCommand ConstructDeleteCommand(Database db, int limitCodeID)
		{

			DbCommand command = db.GetStoredProcCommand("DeleteLimitCode");
			db.AddInParameter(command, "limitCodeID", System.Data.DbType.Int32, limitCodeID);
			return command;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "limitCodeID")
			{
				// Returns the name exactly as given, starting with a lower-case letter; any other
				// name throws with that name as the message.
				return "limitCodeID";
			}
			throw new ArgumentException(dbParameter);
		}
		#endregion
	}
}
