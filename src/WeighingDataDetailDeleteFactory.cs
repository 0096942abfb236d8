/*
 * Builds the DeleteWeighingDataDetail stored-procedure command for one detail ID, and maps its
 * only parameter name back for error reporting.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class WeighingDataDetailDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, long weighingDataDetailID)
		{
			var dbCommand = db.GetStoredProcCommand("DeleteWeighingDataDetail");
			// The ID is the whole key of the delete; nothing else about the entity is sent.
			db.AddInParameter(dbCommand, "weighingDataDetailID", DbType.Int64, weighingDataDetailID);
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Names other than weighingDataDetailID throw ArgumentException.
			switch (dbParameter)
			{
				case "weighingDataDetailID":
					return "weighingDataDetailID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
