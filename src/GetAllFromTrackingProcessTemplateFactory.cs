/*
 * Turns the current row of a data reader into a TrackingProcessTemplate by copying twelve columns,
 * looked up by name, into the matching properties. Each column goes through the same three steps:
 * find its ordinal, skip it if the value is DBNull, otherwise read it with the getter for its
 * type. A null column therefore leaves that property at whatever the new object starts with.
 * Construct never calls Read, so the caller must position the reader on a row first.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <remarks>
	/// Generated on 1/27/2021 3:30:25 PM
	/// </remarks>
	internal class GetAllFromTrackingProcessTemplateFactory : IDomainObjectFactory<TrackingProcessTemplate>
	{
		/// <summary>
		/// Reads only the row the reader is on and leaves the cursor where it is, so it can be
		/// called once for each row as a caller steps through a result set.
		/// </summary>
		public TrackingProcessTemplate Construct(IDataReader reader)
		{
			TrackingProcessTemplate trackingProcessTemplate = new TrackingProcessTemplate();

			// GetOrdinal throws when the result set has no column of this name, so all twelve
			// names must be present even when their values are null.
			Int32 ordinalTrackingProcessTemplateAutoID = reader.GetOrdinal("TrackingProcessTemplateAutoID");
			// The DBNull test must come before GetInt32, which has no way to return a null.
			if (!reader.IsDBNull(ordinalTrackingProcessTemplateAutoID))
			{
				trackingProcessTemplate.TrackingProcessTemplateAutoID = reader.GetInt32(ordinalTrackingProcessTemplateAutoID);
			}

			Int32 ordinalTrackingProcessTemplateID = reader.GetOrdinal("TrackingProcessTemplateID");
			if (!reader.IsDBNull(ordinalTrackingProcessTemplateID))
			{
				trackingProcessTemplate.TrackingProcessTemplateID = reader.GetInt32(ordinalTrackingProcessTemplateID);
			}

			Int32 ordinalTrackingProcessID = reader.GetOrdinal("TrackingProcessID");
			if (!reader.IsDBNull(ordinalTrackingProcessID))
			{
				trackingProcessTemplate.TrackingProcessID = reader.GetInt32(ordinalTrackingProcessID);
			}

			Int32 ordinalTrackingChildProcessID = reader.GetOrdinal("TrackingChildProcessID");
			if (!reader.IsDBNull(ordinalTrackingChildProcessID))
			{
				trackingProcessTemplate.TrackingChildProcessID = reader.GetInt32(ordinalTrackingChildProcessID);
			}

			Int32 ordinalSequence = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(ordinalSequence))
			{
				trackingProcessTemplate.Sequence = reader.GetInt32(ordinalSequence);
			}

			Int32 ordinalFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinalFlags))
			{
				trackingProcessTemplate.Flags = reader.GetInt32(ordinalFlags);
			}

			Int32 ordinalTrackingProcessTemplateName = reader.GetOrdinal("TrackingProcessTemplateName");
			if (!reader.IsDBNull(ordinalTrackingProcessTemplateName))
			{
				trackingProcessTemplate.TrackingProcessTemplateName = reader.GetString(ordinalTrackingProcessTemplateName);
			}

			Int32 ordinalLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinalLocationID))
			{
				trackingProcessTemplate.LocationID = reader.GetInt32(ordinalLocationID);
			}

			Int32 ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinalCreatedBy))
			{
				trackingProcessTemplate.CreatedBy = reader.GetString(ordinalCreatedBy);
			}

			Int32 ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinalCreatedOn))
			{
				// A null CreatedOn is skipped, so GetDateTime is only asked for dates that are
				// actually there.
				trackingProcessTemplate.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
			}

			Int32 ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinalLastUpdatedBy))
			{
				trackingProcessTemplate.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
			}

			Int32 ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinalLastUpdatedOn))
			{
				trackingProcessTemplate.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
			}

			// The object is returned even when every column was null, so a caller gets an empty
			// entity from this method, never null.
			return trackingProcessTemplate;
		}
	}
} // End Namespace
