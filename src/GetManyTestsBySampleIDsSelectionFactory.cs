/*
 * Builds the command for a stored procedure that receives many sample IDs as one string; the
 * format of that string is left to the caller and the procedure.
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
	internal sealed class GetManyTestsBySampleIDsSelectionFactory : ISelectionFactory<string>
	{
		#region - ISelectionFactory Members -

		public DbCommand ConstructSelectCommand(Database db, string sampleIDs)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetManyTestsBySampleIDs");

			// The sample IDs are not split or checked here; the string is sent as a single
			// DbType.String value.
			db.AddInParameter(dbCommand, "@sampleIDs", DbType.String, sampleIDs);

			return dbCommand;
		}

		#endregion

		#region - IDbToBusinessEntityNameMapper Members -

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the name sampleIDs is recognised, and it maps to SampleIDs; anything else
			// throws ArgumentException.
			if(dbParameter == "sampleIDs")
			{
				return "SampleIDs";
			}
			else
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
