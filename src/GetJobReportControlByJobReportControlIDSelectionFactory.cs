/*
 * Builds the command for the "GetJobReportControlByJobReportControlID" stored procedure, with the
 * ID as its single Int32 input. It also maps that parameter's name back to the property of the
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
	/// Class that provides the mapping and database argument generation methods for the "GetJobReportControlByJobReportControlID" Select Factory.
	/// </summary>
	internal sealed class GetJobReportControlByJobReportControlIDSelectionFactory: ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public GetJobReportControlByJobReportControlIDSelectionFactory() { }

		/// <summary>
		/// The ID is a non-nullable int, so a value is always sent and there is no NULL case to
		/// handle.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, int JobReportControlID)
		{
            //Create Command
			DbCommand command = db.GetStoredProcCommand("GetJobReportControlByJobReportControlID");
            //Add Parameters
			db.AddInParameter(command, "JobReportControlID", DbType.Int32, JobReportControlID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // The comparison is exact and case-sensitive. "jobReportControlID" falls through to
            // the ArgumentException, which carries the rejected name as its parameter name.
            if (dbParameter == "JobReportControlID")
            {
				return "JobReportControlID";
			}
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
