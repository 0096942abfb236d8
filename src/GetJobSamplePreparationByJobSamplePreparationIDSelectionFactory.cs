using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A factory for constructing selection parameters for JobSamplePreparation objects.
	/// </summary>
	internal sealed class GetJobSamplePreparationByJobSamplePreparationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<int> Members

		/// <summary>
		/// Constructs a DbCommand object for selecting JobSamplePreparation objects.
		/// </summary>
		/// <param name="db">The Database object to use for creating the DbCommand.</param>
		/// <param name="jobSamplePreparationID">The JobSamplePreparation find criteria.</param>
		/// <returns>An initialized DbCommand object.</returns>
		public DbCommand ConstructSelectCommand(Database db, int jobSamplePreparationID)
		{
			// The command runs the stored procedure by name, so the procedure must exist under
			// exactly this name in the target database.
			DbCommand dbCommand = db.GetStoredProcCommand("GetJobSamplePreparationByJobSamplePreparationID");
			// The parameter name must match the procedure's parameter name. The find criteria is
			// passed as a 32-bit ID.
			db.AddInParameter(dbCommand, "jobSamplePreparationID", DbType.Int32, jobSamplePreparationID);
			return dbCommand;
		}
		/// <summary>
		/// Maps the given db parameter to it's corresponding business entity property.
		/// </summary>
		/// <param name="dbParameter">The name of the db parameter.</param>
		/// <returns>The mapped business entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The parameter name is returned unchanged, in the same camel case. Any other name
			// throws ArgumentException carrying that name.
			if (dbParameter == "jobSamplePreparationID")
				return "jobSamplePreparationID";
			else
				throw new ArgumentException(dbParameter);
		}

		#endregion
	}
}
