/*
 * Turns the current row of an IDataReader into a new Workflow by copying twelve columns, looked up
 * by name, into matching properties. Every column is checked with IsDBNull first, so a null column
 * leaves its property at whatever value the Workflow constructor gave it instead of throwing. The
 * caller must already have positioned the reader on a row, and GetOrdinal throws if any of the
 * twelve column names is missing from the result set.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromWorkflowFactory : IDomainObjectFactory<Workflow>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// Reads only the current row and never calls Read, so the caller is responsible for
		/// advancing the reader.
		/// </summary>
		public Workflow Construct(IDataReader reader)
		{
			Workflow domainObject = new Workflow();

				int workflowIDColumn = reader.GetOrdinal("WorkflowID");

				if (!reader.IsDBNull(workflowIDColumn))
				{
					// GetInt32 expects the column to hold an int; a column of another type, such
					// as bigint, makes it throw InvalidCastException.
					domainObject.WorkflowID = reader.GetInt32(workflowIDColumn);
				}

				int workflowNameColumn = reader.GetOrdinal("WorkflowName");

				if (!reader.IsDBNull(workflowNameColumn))
				{
					domainObject.WorkflowName = reader.GetString(workflowNameColumn);
				}

				int clientIDColumn = reader.GetOrdinal("ClientID");

				if (!reader.IsDBNull(clientIDColumn))
				{
					domainObject.ClientID = reader.GetInt32(clientIDColumn);
				}

				int programNameColumn = reader.GetOrdinal("ProgramName");

				if (!reader.IsDBNull(programNameColumn))
				{
					domainObject.ProgramName = reader.GetString(programNameColumn);
				}

				int flagsColumn = reader.GetOrdinal("Flags");

				if (!reader.IsDBNull(flagsColumn))
				{
					domainObject.Flags = reader.GetInt32(flagsColumn);
				}

				int locationIDColumn = reader.GetOrdinal("LocationID");

				if (!reader.IsDBNull(locationIDColumn))
				{
					domainObject.LocationID = reader.GetInt32(locationIDColumn);
				}

				int approvedByColumn = reader.GetOrdinal("ApprovedBy");

				if (!reader.IsDBNull(approvedByColumn))
				{
					domainObject.ApprovedBy = reader.GetString(approvedByColumn);
				}

				int approvedOnColumn = reader.GetOrdinal("ApprovedOn");

				if (!reader.IsDBNull(approvedOnColumn))
				{
					// Date columns are read through GetDateTime, so they must be a SQL date/time
					// type and not text.
					domainObject.ApprovedOn = reader.GetDateTime(approvedOnColumn);
				}

				int createdByColumn = reader.GetOrdinal("CreatedBy");

				if (!reader.IsDBNull(createdByColumn))
				{
					domainObject.CreatedBy = reader.GetString(createdByColumn);
				}

				int createdOnColumn = reader.GetOrdinal("CreatedOn");

				if (!reader.IsDBNull(createdOnColumn))
				{
					domainObject.CreatedOn = reader.GetDateTime(createdOnColumn);
				}

				int lastUpdatedByColumn = reader.GetOrdinal("LastUpdatedBy");

				if (!reader.IsDBNull(lastUpdatedByColumn))
				{
					domainObject.LastUpdatedBy = reader.GetString(lastUpdatedByColumn);
				}

				int lastUpdatedOnColumn = reader.GetOrdinal("LastUpdatedOn");

				if (!reader.IsDBNull(lastUpdatedOnColumn))
				{
					domainObject.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumn);
				}

			
			

			return domainObject;
		}
		#endregion
	}
}
