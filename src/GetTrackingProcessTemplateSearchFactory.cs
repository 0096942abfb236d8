/*
 * Turns one row of the GetTrackingProcessTemplateSearch result set into a TrackingProcessTemplate.
 * The repository's search method passes it to Find together with
 * GetTrackingProcessTemplateSearchSelectionFactory. It reads the same twelve columns as the by-ID
 * row factory plus RCount, and tests each for NULL before reading, so NULL columns keep the new
 * object's defaults.
 */
using System;
using System.Data;
using System.Text;

using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetTrackingProcessTemplateSearchFactory : IDomainObjectFactory<TrackingProcessTemplate>
	{
		/// <summary>
		/// Called once per row. Every column, RCount included, must be present in the result set,
		/// because GetOrdinal throws for an unknown name even when the value would be NULL.
		/// </summary>
		public TrackingProcessTemplate Construct(IDataReader reader)
		{
			TrackingProcessTemplate trackingProcessTemplate = new TrackingProcessTemplate();

			// RCount is the one column this factory reads that the by-ID factory does not. The
			// search procedure must therefore return it on each row, while the by-ID procedure
			// need not.
			int ordinalRCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(ordinalRCount))
			{
				trackingProcessTemplate.RCount = reader.GetInt32(ordinalRCount);
			}

			int ordinalTrackingProcessTemplateAutoID = reader.GetOrdinal("TrackingProcessTemplateAutoID");
			if (!reader.IsDBNull(ordinalTrackingProcessTemplateAutoID))
			{
				trackingProcessTemplate.TrackingProcessTemplateAutoID = reader.GetInt32(ordinalTrackingProcessTemplateAutoID);
			}

			int ordinalTrackingProcessTemplateID = reader.GetOrdinal("TrackingProcessTemplateID");
			if (!reader.IsDBNull(ordinalTrackingProcessTemplateID))
			{
				trackingProcessTemplate.TrackingProcessTemplateID = reader.GetInt32(ordinalTrackingProcessTemplateID);
			}

			int ordinalTrackingProcessID = reader.GetOrdinal("TrackingProcessID");
			if (!reader.IsDBNull(ordinalTrackingProcessID))
			{
				trackingProcessTemplate.TrackingProcessID = reader.GetInt32(ordinalTrackingProcessID);
			}

			int ordinalTrackingChildProcessID = reader.GetOrdinal("TrackingChildProcessID");
			if (!reader.IsDBNull(ordinalTrackingChildProcessID))
			{
				trackingProcessTemplate.TrackingChildProcessID = reader.GetInt32(ordinalTrackingChildProcessID);
			}

			int ordinalSequence = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(ordinalSequence))
			{
				trackingProcessTemplate.Sequence = reader.GetInt32(ordinalSequence);
			}

			int ordinalFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinalFlags))
			{
				trackingProcessTemplate.Flags = reader.GetInt32(ordinalFlags);
			}

			int ordinalTrackingProcessTemplateName = reader.GetOrdinal("TrackingProcessTemplateName");
			if (!reader.IsDBNull(ordinalTrackingProcessTemplateName))
			{
				trackingProcessTemplate.TrackingProcessTemplateName = reader.GetString(ordinalTrackingProcessTemplateName);
			}

			int ordinalLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinalLocationID))
			{
				trackingProcessTemplate.LocationID = reader.GetInt32(ordinalLocationID);
			}

			int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinalCreatedBy))
			{
				trackingProcessTemplate.CreatedBy = reader.GetString(ordinalCreatedBy);
			}

			int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinalCreatedOn))
			{
				// GetDateTime throws on a NULL value, so the IsDBNull check has to come first for
				// both timestamp columns.
				trackingProcessTemplate.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
			}

			int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinalLastUpdatedBy))
			{
				trackingProcessTemplate.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
			}

			int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinalLastUpdatedOn))
			{
				trackingProcessTemplate.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
			}

			return trackingProcessTemplate;
		}
	}
}
