/*
 * Turns one row returned by the ProcessManyTrackingProcessTemplateXML stored procedure into a
 * TrackingProcessTemplate. The repository's ProcessManyTrackingProcessTemplateXML passes it to
 * Find with the XML selection factory. It reads the twelve template columns plus ActionRequired,
 * and sets a property only when its column is not NULL, so NULL columns keep the new object's
 * defaults.
 */
using System;
using System.Data;
using System.Text;

using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManyTrackingProcessTemplateXMLFactory : IDomainObjectFactory<TrackingProcessTemplate>
	{
		/// <summary>
		/// Invoked once per returned row. Each of the thirteen names must exist as a column, since
		/// GetOrdinal throws for a missing one whatever its value.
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
				// GetDateTime would throw on NULL, so the IsDBNull test must stay ahead of it.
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

			// Only this factory reads ActionRequired, as a string. The procedure's result must
			// carry that column, while the get and search procedures are not required to return
			// it.
			int ordinalActionRequired = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ordinalActionRequired))
			{
				// GetString needs a character column. A NULL ActionRequired is skipped by the
				// check above and leaves the property at its default.
				trackingProcessTemplate.ActionRequired = reader.GetString(ordinalActionRequired);
			}

			return trackingProcessTemplate;
		}
	}
}
