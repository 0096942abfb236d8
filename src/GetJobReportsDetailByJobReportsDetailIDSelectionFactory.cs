/*
 * Builds the command for the "GetJobReportsDetailByJobReportsDetailID" stored procedure, with the
 * key as its single Int64 input. It also maps that parameter's name back to the property of the
 * same name.
 */
using System;
using System.Globalization;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class that provides the mapping and database argument generation methods for the "GetJobReportsDetailByJobReportsDetailID" Select Factory.
	/// </summary>
	internal sealed class GetJobReportsDetailByJobReportsDetailIDSelectionFactory: ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		public GetJobReportsDetailByJobReportsDetailIDSelectionFactory() { }

		/// <summary>
		/// The key is a non-nullable long sent as Int64, so a value is always present.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, long JobReportsDetailID)
		{
            //Create Command
			DbCommand command = db.GetStoredProcCommand("GetJobReportsDetailByJobReportsDetailID");
            //Add Parameters
			db.AddInParameter(command, "JobReportsDetailID", DbType.Int64, JobReportsDetailID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // Only this exact, case-sensitive name is accepted. Any other name, such as
            // "jobReportsDetailID", throws an ArgumentException naming the rejected parameter.
            if (dbParameter == "JobReportsDetailID")
            {
				return "JobReportsDetailID";
			}
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
