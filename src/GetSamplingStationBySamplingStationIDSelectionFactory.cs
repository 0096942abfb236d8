/*
 * Builds the GetSamplingStationBySamplingStationID procedure call for one station ID, sent as a
 * 32-bit input parameter, and maps that single parameter name back to the SamplingStationID
 * property.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetSamplingStationBySamplingStationIDSelectionFactory :
			ISelectionFactory<int>,
			IDbToBusinessEntityNameMapper
        {
		#region ISelectionFactory<int> Members

		public DbCommand ConstructSelectCommand(Database db, int samplingStationID)
		{
			const string getSamplingStationBySamplingStationIDSprocName = "GetSamplingStationBySamplingStationID";
			const string samplingStationIDDbParam = "samplingStationID";

			DbCommand dbCommand = db.GetStoredProcCommand(getSamplingStationBySamplingStationIDSprocName);

			db.AddInParameter(dbCommand, samplingStationIDDbParam, DbType.Int32, samplingStationID);

			return dbCommand;
		}

		#endregion


		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The == comparison is ordinal and case-sensitive, so only "samplingStationID" maps;
			// "SamplingStationID" or null throws ArgumentException, with dbParameter as the
			// parameter name.
			if (dbParameter == "samplingStationID")
			{
				return "SamplingStationID";
			}
			else
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
