/*
 * Builds the command for the GetJobSamplePreparationByManySampleID stored procedure. The caller's
 * string is passed unchanged as the single String parameter sampleID. Nothing here parses the
 * string, so a value holding several IDs reaches the procedure as one value.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	internal sealed class
		GetJobSamplePreparationByManySampleIDSelectionFactory :
		ISelectionFactory<String>
	{
		#region Constructors

		public GetJobSamplePreparationByManySampleIDSelectionFactory()
		{
		}

		#endregion

		#region Selection Factory Implementation

		public DbCommand ConstructSelectCommand(
			Database db, String sampleID)
		{
			DbCommand dbCommand =
				db.GetStoredProcCommand(
					"GetJobSamplePreparationByManySampleID");

			db.AddInParameter(dbCommand, "sampleID",
				System.Data.DbType.String, sampleID);

			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the exact, case-sensitive name sampleID maps, to itself; any other name throws
			// an ArgumentException with that name as the message.
			if (dbParameter == "sampleID")
				return "sampleID";
			else
				throw new ArgumentException(dbParameter);
		}

		#endregion

	}
}
