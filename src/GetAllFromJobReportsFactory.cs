/*
 * Builds one JobReports entity from the current row of an open data reader by copying twenty-five
 * named columns into matching properties. Each column is located by name with GetOrdinal and read
 * with a typed getter only when its value is not DBNull, so a NULL column leaves the property at
 * whatever value a new JobReports starts with. The method never calls Read, so the caller must
 * already have moved the reader onto a row. The caller then calls Construct once for each row it
 * wants as an object.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// The class holds no fields, so one instance can build rows from any number of readers.
	/// </summary>
	internal class GetAllFromJobReportsFactory : 
			IDomainObjectFactory<JobReports>
	{
		public JobReports Construct(IDataReader reader)
		{
			JobReports jobReports = new JobReports();

			// Looking columns up by name makes the result independent of the column order the
			// query returns. However, a name absent from the result set makes GetOrdinal throw
			// IndexOutOfRangeException, so every column named here must be present even when its
			// value is NULL.
			int activeIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeIndex)) jobReports.Active = reader.GetBoolean(activeIndex);

			int clientIDIndex = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(clientIDIndex)) jobReports.ClientID = reader.GetInt32(clientIDIndex);

			int cOAFileNameIndex = reader.GetOrdinal("COAFileName");
			if (!reader.IsDBNull(cOAFileNameIndex)) jobReports.COAFileName = reader.GetString(cOAFileNameIndex);

			int cOAOutputPathIndex = reader.GetOrdinal("COAOutputPath");
			if (!reader.IsDBNull(cOAOutputPathIndex)) jobReports.COAOutputPath = reader.GetString(cOAOutputPathIndex);

			int createdByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByIndex)) jobReports.CreatedBy = reader.GetString(createdByIndex);

			int createdOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnIndex)) jobReports.CreatedOn = reader.GetDateTime(createdOnIndex);

			int emailFaxRecipientIndex = reader.GetOrdinal("EmailFaxRecipient");
			if (!reader.IsDBNull(emailFaxRecipientIndex)) jobReports.EmailFaxRecipient = reader.GetString(emailFaxRecipientIndex);

			int flagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsIndex)) jobReports.Flags = reader.GetInt32(flagsIndex);

			int generatedByIndex = reader.GetOrdinal("GeneratedBy");
			if (!reader.IsDBNull(generatedByIndex)) jobReports.GeneratedBy = reader.GetString(generatedByIndex);

			int generatedOnIndex = reader.GetOrdinal("GeneratedOn");
			if (!reader.IsDBNull(generatedOnIndex)) jobReports.GeneratedOn = reader.GetDateTime(generatedOnIndex);

			int isSentIndex = reader.GetOrdinal("IsSent");
			if (!reader.IsDBNull(isSentIndex)) jobReports.IsSent = reader.GetBoolean(isSentIndex);

			int jobIDIndex = reader.GetOrdinal("JobID");
			// JobID and RecordID are read with GetInt64, so those columns must come back as 64-bit
			// integers. A typed getter whose type differs from the column's throws
			// InvalidCastException rather than converting.
			if (!reader.IsDBNull(jobIDIndex)) jobReports.JobID = reader.GetInt64(jobIDIndex);

			int jobReportsIDIndex = reader.GetOrdinal("JobReportsID");
			if (!reader.IsDBNull(jobReportsIDIndex)) jobReports.JobReportsID = reader.GetInt32(jobReportsIDIndex);

			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByIndex)) jobReports.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnIndex)) jobReports.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

			int locationIDIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDIndex)) jobReports.LocationID = reader.GetInt32(locationIDIndex);

			int reportTypeIndex = reader.GetOrdinal("ReportType");
			if (!reader.IsDBNull(reportTypeIndex)) jobReports.ReportType = reader.GetInt32(reportTypeIndex);

			int transmissionTypeFlagIndex = reader.GetOrdinal("TransmissionTypeFlag");
			if (!reader.IsDBNull(transmissionTypeFlagIndex)) jobReports.TransmissionTypeFlag = reader.GetInt32(transmissionTypeFlagIndex);

			int attentionIndex = reader.GetOrdinal("Attention");
			if (!reader.IsDBNull(attentionIndex)) jobReports.Attention = reader.GetString(attentionIndex);

			int statusIDIndex = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(statusIDIndex)) jobReports.StatusID = reader.GetInt32(statusIDIndex);

			int emailSentStatusIDIndex = reader.GetOrdinal("EmailSentStatusID");
			if (!reader.IsDBNull(emailSentStatusIDIndex)) jobReports.EmailSentStatusID = reader.GetInt32(emailSentStatusIDIndex);

			int reportFileIndex = reader.GetOrdinal("ReportFile");
			// ReportFile is fetched as a plain object and cast to a byte array, so the column must
			// hold binary data. The whole content is loaded into memory in one piece.
			if (!reader.IsDBNull(reportFileIndex)) jobReports.ReportFile = (reader.GetValue(reportFileIndex) == null ? null : (byte[])reader.GetValue(reportFileIndex));

			int belongsToIndex = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(belongsToIndex)) jobReports.BelongsTo = reader.GetString(belongsToIndex);

			int recordIDIndex = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordIDIndex)) jobReports.RecordID = reader.GetInt64(recordIDIndex);

			int jSONDataIndex = reader.GetOrdinal("JSONData");
			if (!reader.IsDBNull(jSONDataIndex)) jobReports.JSONData = reader.GetString(jSONDataIndex);

			return jobReports;
		}
	}
}
