using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A utility class to construct commands to store the XML of a JobTrackingWorkflow in the database.
	/// </summary>
	internal class JobTrackingWorkflowInsertXMLFactory : IUpdateFactory<JobTrackingWorkflow>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs the command to store the XML of a <see cref="JobTrackingWorkflow" /> in the database.
		/// </summary>
		/// <param name="jobTrackingWorkflow">The <see cref="JobTrackingWorkflow" /> holding the XML to be stored.</param>
		/// <returns>An <see cref="DbCommand" /> to store the XML of the <paramref name="jobTrackingWorkflow"/> in the database.</returns>
		public DbCommand ConstructUpdateCommand(Database db, JobTrackingWorkflow jobTrackingWorkflow)
		{
			// Stored through the update path, so the repository runs it with Save rather than Add
			// and reads no generated ID.
			DbCommand dbCommand = db.GetStoredProcCommand("InsertJobTrackingXML");
			db.AddInParameter(dbCommand, "JobId", DbType.Int64, jobTrackingWorkflow.JobID);
			// Both XML payloads are sent as plain strings; their content is read only by the
			// stored procedure.
			db.AddInParameter(dbCommand, "XMLJobTrackingWorkflow", DbType.String, jobTrackingWorkflow.XMLJobTrackingWorkflow);
			db.AddInParameter(dbCommand, "XMLJobTrackingWorkflowDetail", DbType.String, jobTrackingWorkflow.XMLJobTrackingWorkflowDetail);
			return dbCommand;
		}

		/// <summary>
		/// Helper to map the name of a database parameter to the name of a business entity property.
		/// </summary>
		/// <param name="dbParameter">The name of a database parameter to map to a business entity property.</param>
		/// <returns>The business entity property name corresponding to the <paramref name="dbParameter"/>.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{

			switch (dbParameter)
			{
				// The returned property name is spelled JobId, not JobID as the entity property is
				// called elsewhere.
				case "JobId": return "JobId";
				case "XMLJobTrackingWorkflow": return "XMLJobTrackingWorkflow";
				case "XMLJobTrackingWorkflowDetail": return "XMLJobTrackingWorkflowDetail";
				// Names not listed throw an ArgumentException carrying only the name.
				default: throw new ArgumentException(dbParameter);
			}

		}

	}
}
