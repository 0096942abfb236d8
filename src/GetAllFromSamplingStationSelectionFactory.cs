/*
 * Builds the command for the GetAllFromSamplingStation stored procedure, which takes no
 * parameters, so the NullableIdentity argument is never read.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromSamplingStationSelectionFactory :
		ISelectionFactory<NullableIdentity>,
		IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<NullableIdentity> Members

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			const string getAllFromSamplingStationSprocName = "GetAllFromSamplingStation";

        return db.GetStoredProcCommand(getAllFromSamplingStationSprocName);
    }

		#endregion


		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// There are no database parameters to map back, so every name ends in ArgumentException,
		/// with dbParameter passed as the parameter name.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
