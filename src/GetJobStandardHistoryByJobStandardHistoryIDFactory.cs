/*
 * Builds a new JobStandardHistory entity from the current row of a data reader. Eleven columns are
 * each found by name, checked for NULL, and copied with a getter that matches the column type. A
 * NULL column leaves its property unchanged. Construct reads only the current row and leaves
 * moving and closing the reader to the caller.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Text;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	/// <summary>
	/// Sealed and stateless; each Construct call depends only on the reader it is given.
	/// </summary>
	internal sealed class
		GetJobStandardHistoryByJobStandardHistoryIDFactory :
		IDomainObjectFactory<JobStandardHistory>
	{
		#region DomainObjectFactory Interface Implementation

		/// <summary>
		/// The reader must be on a row. Every named column must exist in the result, because
		/// GetOrdinal throws for a missing name even when the value would have been NULL.
		/// </summary>
		public JobStandardHistory Construct(IDataReader reader)
		{
			JobStandardHistory jobStandardHistory = new JobStandardHistory();

			// In an effort to trade processing speed for code readability, the following
			// code used to populate a business entity is highly redundant. This redundant code could
			// be minimised in some way using Reflection, but this would result in a big drop in performance.

			Int32 ordConvertedResultValue = reader.GetOrdinal("ConvertedResultValue");
			if (!reader.IsDBNull(ordConvertedResultValue))
			{
				jobStandardHistory.ConvertedResultValue = reader.GetString(ordConvertedResultValue);
			}
			Int32 ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
			{
				if (!reader.IsDBNull(ordCreatedOn))
				{
					// The cast to DateTime? lets the value go into the nullable CreatedOn
					// property; a NULL skips the assignment.
					jobStandardHistory.CreatedOn = (DateTime?)reader.GetDateTime(ordCreatedOn);
				}
			}
			Int32 ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
			{
				if (!reader.IsDBNull(ordFlags))
				{
					jobStandardHistory.Flags = reader.GetInt32(ordFlags);
				}
			}
			Int32 ordJobName = reader.GetOrdinal("JobName");
			if (!reader.IsDBNull(ordJobName))
			{
				jobStandardHistory.JobName = reader.GetString(ordJobName);
			}
			Int32 ordJobStandardHistoryID = reader.GetOrdinal("JobStandardHistoryID");
			if (!reader.IsDBNull(ordJobStandardHistoryID))
			{
				// The key is read as a 64-bit integer, matching the Int64 jobStandardHistoryID
				// parameter that the selection factory sends.
				jobStandardHistory.JobStandardHistoryID = reader.GetInt64(ordJobStandardHistoryID);
			}
			Int32 ordReportedFormattedEntry = reader.GetOrdinal("ReportedFormattedEntry");
			if (!reader.IsDBNull(ordReportedFormattedEntry))
			{
				jobStandardHistory.ReportedFormattedEntry = reader.GetString(ordReportedFormattedEntry);
			}
			Int32 ordReportedResultEntry = reader.GetOrdinal("ReportedResultEntry");
			if (!reader.IsDBNull(ordReportedResultEntry))
			{
				if (!reader.IsDBNull(ordReportedResultEntry))
				{
					// The reported value is read as a decimal, so the column must be a decimal
					// type; ConvertedResultValue above is read as text instead.
					jobStandardHistory.ReportedResultEntry = reader.GetDecimal(ordReportedResultEntry);
				}
			}
			Int32 ordReportedResultUnitID = reader.GetOrdinal("ReportedResultUnitID");
			if (!reader.IsDBNull(ordReportedResultUnitID))
			{
				if (!reader.IsDBNull(ordReportedResultUnitID))
				{
					jobStandardHistory.ReportedResultUnitID = reader.GetInt32(ordReportedResultUnitID);
				}
			}
			Int32 ordResultID = reader.GetOrdinal("ResultID");
			if (!reader.IsDBNull(ordResultID))
			{
				if (!reader.IsDBNull(ordResultID))
				{
					// For example, a row with ResultID 7 and StandardCRMID NULL gives an entity
					// with ResultID 7 and StandardCRMID left as constructed.
					jobStandardHistory.ResultID = reader.GetInt64(ordResultID);
				}
			}
			Int32 ordSampleName = reader.GetOrdinal("SampleName");
			if (!reader.IsDBNull(ordSampleName))
			{
				jobStandardHistory.SampleName = reader.GetString(ordSampleName);
			}
			Int32 ordStandardCRMID = reader.GetOrdinal("StandardCRMID");
			if (!reader.IsDBNull(ordStandardCRMID))
			{
				if (!reader.IsDBNull(ordStandardCRMID))
				{
					jobStandardHistory.StandardCRMID = reader.GetInt32(ordStandardCRMID);
				}
			}

			// The entity is returned as built, with only the non-NULL columns copied in.
			return jobStandardHistory;
		}

		#endregion
	}
}
