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
	/// Description:	This class is responsible for creating a dynamic DbCommand
	/// around a stored procedure that gets a JobWorkflow by JobWorkflowID from 
	/// the JobWorkflow database.
	/// </summary>
	internal sealed class GetJobWorkflowByJobWorkflowIDSelectionFactory : ISelectionFactory<int>
	{
		/// <summary>
		/// The single input is the key of the workflow to fetch.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, int JobWorkflowID)
		{
			// Create a command around the stored procedure call.
			DbCommand cmd = db.GetStoredProcCommand("GetJobWorkflowByJobWorkflowID");

			// The parameter name here must match the name used in the mapping below.
			db.AddInParameter(cmd, "JobWorkflowID", DbType.Int32, JobWorkflowID);
			
			return cmd;
		}
		

		/// <summary>
		/// Only the key can be named in a validation error from this procedure.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "JobWorkflowID":
					return "JobWorkflowID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
			}



		}
	}
}
