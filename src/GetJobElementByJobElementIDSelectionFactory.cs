using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implementation of ISelectFactory for the JobElement domain object.
	/// </summary>
	internal sealed class GetJobElementByJobElementIDSelectionFactory :
		ISelectionFactory<Int32>
	{
		#region IDbCommandMetaData Members

		/// <summary>
		/// Constructs a DBCommand object based on the specified identity field of the domain object.
		/// </summary>
		/// <param name="jobElementID">ID field of the JobElement.</param>
		/// <returns>Instance of a DBCommand object appropriate for the Data Access design.</returns>
		public DbCommand ConstructSelectCommand(
			Database db, Int32 jobElementID)
		{
			// The command targets a stored procedure by name, so renaming the procedure in the
			// database breaks this lookup.
			DbCommand cmd = db.GetStoredProcCommand("GetJobElementByJobElementID");

			// The parameter name must match the stored procedure's parameter name.
			db.AddInParameter(cmd, "jobElementID", DbType.Int32, jobElementID);

			return cmd;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(
			string dbParameter)
		{
			switch (dbParameter)
			{
				case "jobElementID":
					return "jobElementID";
				default:
					// Any name other than the one parameter of this command is rejected with an
					// ArgumentException.
					throw new ArgumentException(dbParameter);
			}
		}

		#endregion
	}
}
