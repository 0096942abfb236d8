/*
 * Builds the command for a stored procedure that takes sample IDs packed into one JSON string plus
 * an optional flag, and maps both parameter names back for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetManyTestsByManyJsonSampleIDsSelectionFactory : ISelectionFactory<(string jsonSampleIDs, bool? checkJob)>
	{
		#region - ISelectionFactory Members -

		public DbCommand ConstructSelectCommand(Database db, (string jsonSampleIDs, bool? checkJob) idObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetManyTestsByManyJsonSampleIDs");
			
			db.AddInParameter(dbCommand, "jsonSampleIDs", DbType.String, idObject.jsonSampleIDs);
			// The flag is a bool? and is passed through unchanged, so a null tuple element reaches
			// AddInParameter as null.
			db.AddInParameter(dbCommand, "checkJob", DbType.Boolean, idObject.checkJob);

			return dbCommand;
		}

		#region - IDbToBusinessEntityNameMapper Members -

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Both names map to themselves; any other name throws ArgumentException, with that
			// name as the parameter name.
			switch (dbParameter)
			{
				case "jsonSampleIDs":
					return "jsonSampleIDs";
				case "checkJob":
					return "checkJob";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion

		#endregion
	}
}
