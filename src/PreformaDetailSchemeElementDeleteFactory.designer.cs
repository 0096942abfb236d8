using System;
using System.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class PreformaDetailSchemeElementDeleteFactory : IDeleteFactory<System.Int32>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, System.Int32 PreformaDetailSchemeElementID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeletePreformaDetailSchemeElement");

			db.AddInParameter(dbCommand, "PreformaDetailSchemeElementID", DbType.Int32, PreformaDetailSchemeElementID);
			return dbCommand;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "PreformaDetailSchemeElementID":
					return "PreformaDetailSchemeElementID";
				default:
					throw new ArgumentException(string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
