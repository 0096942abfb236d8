/*
 * Builds the DeleteDigestType stored-procedure command for one integer key and maps that command's
 * parameter name for error reporting. The repository's Remove uses one instance as both the delete
 * factory and the error mapper.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class DigestTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<int> Members

		public DbCommand ConstructDeleteCommand(Database db, int digestTypeID)
		{
			DbCommand command = db.GetStoredProcCommand("DeleteDigestType");
			db.AddInParameter(command, "digestTypeID", DbType.Int32, digestTypeID);
			return command;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// The only known parameter comes back unchanged, with its lower-case first letter
				// kept; any other name throws ArgumentException.
				case "digestTypeID": return "digestTypeID";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
