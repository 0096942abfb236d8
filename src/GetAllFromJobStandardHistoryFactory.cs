/*
 * Turns the current row of a data reader into a new JobStandardHistory entity. Each of the eleven
 * columns is found by name with GetOrdinal, checked with IsDBNull, and read with a typed getter
 * into the matching property. A NULL column leaves that property as the new entity had it. The
 * caller owns the reader: Construct reads only the current row and never calls Read or Close.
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

	internal class
		GetAllFromJobStandardHistoryFactory :
		IDomainObjectFactory<JobStandardHistory>
	{
		#region DomainObjectFactory Interface Implementation

		/// <summary>
		/// The reader must already be on a row. Every named column must be in the result set,
		/// because GetOrdinal fails on a name it cannot find even when the value would have been
		/// NULL.
		/// </summary>
		public JobStandardHistory Construct(IDataReader reader)
		{
			JobStandardHistory jobStandardHistory = new JobStandardHistory();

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
					// The cast lifts the DateTime to DateTime? so it fits the nullable property; a
					// NULL CreatedOn leaves the property untouched.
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
				// The getters do not convert between types, so each one has to match the column
				// type the query returns: 64-bit here and for ResultID, 32-bit for Flags,
				// ReportedResultUnitID and StandardCRMID.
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
					// ReportedResultEntry is read as a decimal, while ConvertedResultValue is read
					// as a string. For example, a row with ReportedResultEntry NULL and ResultID
					// 42 gives an entity with ResultID 42 and ReportedResultEntry as constructed.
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
			return jobStandardHistory;
		}

		#endregion
	}

}
