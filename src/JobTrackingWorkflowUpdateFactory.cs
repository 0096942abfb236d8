using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates the UPDATE command to edit a JobTrackingWorkflow in the database.
	/// </summary>
	internal class JobTrackingWorkflowUpdateFactory : IUpdateFactory<JobTrackingWorkflow>, IDbToBusinessEntityNameMapper
	{

		public JobTrackingWorkflowUpdateFactory()

		{

		}

		/// <summary>
		/// Constructs the UPDATE command to update a <see cref="JobTrackingWorkflow" /> in the database.
		/// </summary>
		/// <param name="jobTrackingWorkflow">The <see cref="JobTrackingWorkflow" /> to be updated.</param>
		/// <returns>An <see cref="DbCommand" /> to update the <paramref name="jobTrackingWorkflow"/> in the database.</returns>
		public DbCommand ConstructUpdateCommand(Database db, JobTrackingWorkflow jobTrackingWorkflow)
		{
			// The parameter names and DbTypes must match those of the UpdateJobTrackingWorkflow
			// stored procedure.
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateJobTrackingWorkflow");
			db.AddInParameter(dbCommand, "analysisLocationID", DbType.Int32, jobTrackingWorkflow.AnalysisLocationID);
			// A null value adds the parameter with no value, so the procedure always receives the
			// full parameter set.
			if (jobTrackingWorkflow.ConnectingString == null) db.AddInParameter(dbCommand, "connectingString", DbType.String); else db.AddInParameter(dbCommand, "connectingString", DbType.String, jobTrackingWorkflow.ConnectingString);
			if (jobTrackingWorkflow.InputFromTrackingProcessID == null) db.AddInParameter(dbCommand, "inputFromTrackingProcessID", DbType.Int32); else db.AddInParameter(dbCommand, "inputFromTrackingProcessID", DbType.Int32, jobTrackingWorkflow.InputFromTrackingProcessID);
			db.AddInParameter(dbCommand, "isValid", DbType.Boolean, jobTrackingWorkflow.IsValid);
			db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobTrackingWorkflow.JobID);
			// The key selects which row is updated; unlike the insert command, it is sent as an
			// input parameter.
			db.AddInParameter(dbCommand, "jobTrackingWorkflowID", DbType.Int64, jobTrackingWorkflow.JobTrackingWorkflowID);
			db.AddInParameter(dbCommand, "parentTrackingProcessID", DbType.Int32, jobTrackingWorkflow.ParentTrackingProcessID);
			db.AddInParameter(dbCommand, "sequence", DbType.Int32, jobTrackingWorkflow.Sequence);
			db.AddInParameter(dbCommand, "trackingProcessID", DbType.Int32, jobTrackingWorkflow.TrackingProcessID);
			if (jobTrackingWorkflow.WorkCenterID == null)
			{
				db.AddInParameter(dbCommand, "workCenterID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "workCenterID", DbType.Int32, jobTrackingWorkflow.WorkCenterID);
			}

			if (jobTrackingWorkflow.SchemeID == null)
			{
				db.AddInParameter(dbCommand, "schemeID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "schemeID", DbType.Int32, jobTrackingWorkflow.SchemeID);
			}

			if (jobTrackingWorkflow.BelongsTo == null)
			{
				db.AddInParameter(dbCommand, "belongsTo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "belongsTo", DbType.String, jobTrackingWorkflow.BelongsTo);
			}

			if (jobTrackingWorkflow.RecordID == null)
			{
				db.AddInParameter(dbCommand, "recordID", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "recordID", DbType.String, jobTrackingWorkflow.RecordID);
			}

			if (jobTrackingWorkflow.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, jobTrackingWorkflow.Flags);

			}

			return dbCommand;
		}

		/// <summary>
		/// Helper to map the name of a database parameter to the name of a business entity property.
		/// </summary>
		/// <param name="dbParameter">The name of a database parameter to map to a business entity property.</param>
		/// <returns>The business entity property name corresponding to the <paramref name="dbParameter"/>.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{

			// Also maps jobTrackingWorkflowID, because the update procedure may report that
			// parameter in a validation error.
			switch (dbParameter)
			{
				case "analysisLocationID": return "AnalysisLocationID";
				case "connectingString": return "ConnectingString";
				case "inputFromTrackingProcessID": return "InputFromTrackingProcessID";
				case "isValid": return "IsValid";
				case "jobID": return "JobID";
				case "jobTrackingWorkflowID": return "JobTrackingWorkflowID";
				case "parentTrackingProcessID": return "ParentTrackingProcessID";
				case "sequence": return "Sequence";
				case "trackingProcessID": return "TrackingProcessID";
				case "workCenterID": return "WorkCenterID";
				case "schemeID": return "SchemeID";
				case "belongsTo": return "BelongsTo";
				case "recordID": return "RecordID";
				case "flags": return "Flags";
				default: throw new ArgumentException(dbParameter);

			}

		}

	}
}
