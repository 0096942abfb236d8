/*
 * Creates the command for GetWeighingDataByWeighingDataID, binding the requested ID as its only
 * input parameter.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWeighingDataByWeighingDataIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, long weighingDataID)
		{
			var dbCommand = db.GetStoredProcCommand("GetWeighingDataByWeighingDataID");
			// Bound as Int64 under the same name that the mapper below recognises.
			db.AddInParameter(dbCommand, "weighingDataID", DbType.Int64, weighingDataID);
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the ID parameter is known, and it maps to the same camel-case name; any other
			// name throws ArgumentException.
			switch (dbParameter)
			{
				case "weighingDataID":
					return "weighingDataID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
