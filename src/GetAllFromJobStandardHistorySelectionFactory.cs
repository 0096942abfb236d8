/*
 * Builds the command for the GetAllFromJobStandardHistory stored procedure, which gets no
 * parameters, so the NullableIdentity argument goes unused.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	internal sealed class
		GetAllFromJobStandardHistorySelectionFactory :
		ISelectionFactory<NullableIdentity>
	{
		#region Constructors

		public GetAllFromJobStandardHistorySelectionFactory()
		{
		}

		#endregion

		#region Selection Factory Implementation

		public DbCommand ConstructSelectCommand(
			Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromJobStandardHistory");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// No parameter is added, so no name can map, and every call throws with the given name
			// as the message.
			throw new ArgumentException(dbParameter);
		}

		#endregion
	}
}
