/*
 * Builds the command for the "DeleteJobReportsDetail" stored procedure, with the key as its single
 * Int64 input. It also maps that parameter's name back to the property of the same name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class that provides the mapping and database argument generation methods for the "DeleteJobReportsDetail" Delete Factory.
	/// </summary>
	internal sealed class JobReportsDetailDeleteFactory: IDeleteFactory<long>, IDbToBusinessEntityNameMapper
	{
		public JobReportsDetailDeleteFactory() { }

		/// <summary>
		/// The key is a non-nullable long, so a value is always sent.
		/// </summary>
		public DbCommand ConstructDeleteCommand(Database db, long JobReportsDetailID)
		{
            //Create Command
			DbCommand command = db.GetStoredProcCommand("DeleteJobReportsDetail");
            //Add Parameters
			db.AddInParameter(command, "JobReportsDetailID", DbType.Int64, JobReportsDetailID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // The name check is exact and case-sensitive. Anything else throws an
            // ArgumentException carrying the rejected name.
            if (dbParameter == "JobReportsDetailID")
            {
				return "JobReportsDetailID";
			}
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
