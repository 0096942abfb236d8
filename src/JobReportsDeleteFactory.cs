using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Sql;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates a delete command for Microsoft's Data Access Application Block
	/// </summary>
	internal sealed class JobReportsDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region Interface IDeleteFactory

		/// <summary>
		/// Creates a command object for deleting an existing row in the JobReports table.
		/// </summary>
		/// <param name="db">An Enterprise Library database object.</param>
		/// <param name="jobReportsID">The primary key of the JobReports row to delete.</param>
		/// <returns>A DbCommand associated with a stored procedure</returns>		
		public DbCommand ConstructDeleteCommand(Database db, int jobReportsID)
		{
			// Builds the DeleteJobReports call; the key is the only parameter.
			DbCommand command = db.GetStoredProcCommand("DeleteJobReports");
			db.AddInParameter(command, "jobReportsID", DbType.Int32, jobReportsID);
			return command;
		}

		#endregion

        /// <summary>
        /// IDbToBusinessEntityNameMapper implementation
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "jobReportsID" is recognised; any other name reported by the procedure ends in
            // ArgumentException.
            if (dbParameter == "jobReportsID")
                return "jobReportsID";
            else
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
	}
}
