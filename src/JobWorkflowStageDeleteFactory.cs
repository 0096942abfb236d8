using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Description:	This class is responsible for creating a dynamic 
	/// Delete DbCommand around a stored procedure to execute
	/// a Delete on a JobWorkflowStage.
	/// </summary>
	internal sealed class JobWorkflowStageDeleteFactory : IDeleteFactory<int>
	{
		/// <summary>
		/// The command has one input, the key of the row to delete.
		/// </summary>
		public DbCommand ConstructDeleteCommand(Database db, int JobWorkflowStageID)
		{
			// Create a command around the stored procedure call.
			DbCommand cmd = db.GetStoredProcCommand("DeleteJobWorkflowStage");

			db.AddInParameter(cmd, "JobWorkflowStageID", DbType.Int32, JobWorkflowStageID);
			
			return cmd;
		}


		/// <summary>
		/// Only the key parameter can be named in a validation error raised by the delete
		/// procedure.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "JobWorkflowStageID":
					return "JobWorkflowStageID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
			}



		}
	}
}
