/*
 * Turns one row of a tracking-process-template result set into a TrackingProcessTemplate. The
 * repository's GetTrackingProcessTemplateByTrackingProcessTemplateAutoID hands it to FindOne
 * together with the matching selection factory. Each column is looked up by name, and a property
 * is set only when its column is not NULL, so NULL columns leave the value the newly constructed
 * object already holds.
 */
using System;
using System.Data;
using System.Text;

using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetTrackingProcessTemplateByTrackingProcessTemplateAutoIDFactory : IDomainObjectFactory<TrackingProcessTemplate>
	{
		/// <summary>
		/// Expects the reader to be positioned on a row. GetOrdinal throws if any of the twelve
		/// named columns is missing from the result set, so the stored procedure must return every
		/// one of them, even when a value is NULL.
		/// </summary>
		public TrackingProcessTemplate Construct(IDataReader reader)
		{
			TrackingProcessTemplate trackingProcessTemplate = new TrackingProcessTemplate();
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
				// Strings get the same NULL test, so a NULL name leaves the property at the
				// object's default instead of being read.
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
				// GetDateTime throws on a NULL value, which is why the IsDBNull check must stay
				// ahead of it.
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
