using System;
using System.Data;
using Entities = BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{

	/// <summary>
	/// Facory class to map reader to ReportEmailGenerator
	/// </summary>
	internal class GetReportEmailGeneratorSearchFactory : IDomainObjectFactory<Entities.ReportEmailGenerator>
	{
		/// <summary>
		/// Constructs an object ReportEmailGenerator using the information in the specified data reader
		/// </summary>
		/// <param name="reader">The IDataReader initialized with the data for one ReportEmailGenerator</param>
		/// <returns>Entities.ReportEmailGenerator.</returns>
		/// <remarks>
		/// <para>
		/// This function uses the specified data reader to construct a ReportEmailGenerator 
		/// and the Read method has already been called as part of an iteration process.  
		/// It uses the Reader class members as a means to obtain each entities info.
		/// It generates an exception if the requested member is not found (case-insensitive match).
		/// </para>
		/// </remarks>
		public Entities.ReportEmailGenerator Construct(IDataReader reader)
		{
			// Besides the entity columns, each search row carries RCount.
			Entities.ReportEmailGenerator reportEmailGenerator = new Entities.ReportEmailGenerator();

			// RCount is required in the result set; GetOrdinal throws without it even when paging
			// is not wanted.
			int RCountIndex = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(RCountIndex))
			{
				reportEmailGenerator.RCount = reader.GetInt32(RCountIndex);
			}
			// The remaining columns follow the same mapping as the other ReportEmailGenerator
			// factories.
			int ReportEmailGeneratorIDIndex = reader.GetOrdinal("ReportEmailGeneratorID");
			if (!reader.IsDBNull(ReportEmailGeneratorIDIndex))
			{
				reportEmailGenerator.ReportEmailGeneratorID = reader.GetInt32(ReportEmailGeneratorIDIndex);
			}
			int SorbySchedulerIDIndex = reader.GetOrdinal("SorbySchedulerID");
			if (!reader.IsDBNull(SorbySchedulerIDIndex))
			{
				reportEmailGenerator.SorbySchedulerID = reader.GetInt32(SorbySchedulerIDIndex);
			}
			int ActiveIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ActiveIndex))
			{
				reportEmailGenerator.Active = reader.GetBoolean(ActiveIndex);
			}
			int EmailsIndex = reader.GetOrdinal("Emails");
			if (!reader.IsDBNull(EmailsIndex))
			{
				reportEmailGenerator.Emails = reader.GetString(EmailsIndex);
			}
			int ReportSettingIndex = reader.GetOrdinal("ReportSetting");
			if (!reader.IsDBNull(ReportSettingIndex))
			{
				reportEmailGenerator.ReportSetting = reader.GetString(ReportSettingIndex);
			}
			int FrequencySettingIndex = reader.GetOrdinal("FrequencySetting");
			if (!reader.IsDBNull(FrequencySettingIndex))
			{
				reportEmailGenerator.FrequencySetting = reader.GetString(FrequencySettingIndex);
			}
			int ExecutedByIndex = reader.GetOrdinal("ExecutedBy");
			if (!reader.IsDBNull(ExecutedByIndex))
			{
				reportEmailGenerator.ExecutedBy = reader.GetString(ExecutedByIndex);
			}
			int ExecutedOnIndex = reader.GetOrdinal("ExecutedOn");
			if (!reader.IsDBNull(ExecutedOnIndex))
			{
				reportEmailGenerator.ExecutedOn = reader.GetDateTime(ExecutedOnIndex);
			}
			int StartDateTimeIndex = reader.GetOrdinal("StartDateTime");
			if (!reader.IsDBNull(StartDateTimeIndex))
			{
				reportEmailGenerator.StartDateTime = reader.GetDateTime(StartDateTimeIndex);
			}
			int EndDateTimeIndex = reader.GetOrdinal("EndDateTime");
			if (!reader.IsDBNull(EndDateTimeIndex))
			{
				reportEmailGenerator.EndDateTime = reader.GetDateTime(EndDateTimeIndex);
			}
			int FlagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(FlagsIndex))
			{
				reportEmailGenerator.Flags = reader.GetInt32(FlagsIndex);
			}
			int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(CreatedByIndex))
			{
				reportEmailGenerator.CreatedBy = reader.GetString(CreatedByIndex);
			}
			int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOnIndex))
			{
				reportEmailGenerator.CreatedOn = reader.GetDateTime(CreatedOnIndex);
			}
			int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(LastUpdatedByIndex))
			{
				reportEmailGenerator.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
			}
			int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(LastUpdatedOnIndex))
			{
				reportEmailGenerator.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
			}
			return reportEmailGenerator;
		}
	}
}
