using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A factory for deleting JobSamplePreparation entities from the database.
	/// </summary>
	internal sealed class JobSamplePreparationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs an instance of DbCommand which is used to delete an object from the database.
		/// </summary>
		/// <param name="db">The Database object that is used to create the DbCommand.</param>
		/// <param name="jobSamplePreparationID">The business entity instance to delete from the database.</param>
		/// <returns>The DbCommand that will be used to delete the object from the database.</returns>
		public DbCommand ConstructDeleteCommand(Database db, int jobSamplePreparationID)
		{
			// The name of the stored procedure we must call to delete a JobSamplePreparation.
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteJobSamplePreparation");
			// The delete is keyed on the ID alone, and this factory checks nothing else before
			// deleting.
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
			// The only known parameter is the ID. Any other name throws ArgumentException with
			// that name as its message.
			if (dbParameter == "jobSamplePreparationID")
				return "jobSamplePreparationID";
			else
				throw new ArgumentException(dbParameter);
		}
	}
}
