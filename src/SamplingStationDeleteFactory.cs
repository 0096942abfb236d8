/*
 * Builds the DeleteSamplingStation stored-procedure call for one station ID and maps its single
 * parameter name for error reporting.
 */
using System;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
#region SamplingStationDeleteFactory
	
	internal sealed class SamplingStationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<int> Members
	
		public DbCommand ConstructDeleteCommand(Database db, int samplingStationID)
		{
			var cmd = db.GetStoredProcCommand("DeleteSamplingStation");
			// The ID is a non-nullable int, so the parameter always carries a value; zero or an ID
			// with no matching row is sent as is.
			db.AddInParameter(cmd, "samplingStationID", DbType.Int32, samplingStationID);
			return cmd;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			// Only "samplingStationID" is accepted, and it comes back exactly as passed; any other
			// name throws ArgumentException.
			if (dbParameter == "samplingStationID") return "samplingStationID";
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
	
#endregion
}
