/*
 * Maps one row of the template master search results to a TrackingProcessTemplateMaster, copying
 * eleven columns by name and skipping those that are DBNull. It matches the by-ID factory column
 * for column except that it also reads RCount. A search procedure that drops RCount, or any other
 * listed column, makes GetOrdinal throw on the first row.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <remarks>
	/// Generated on 1/27/2021 3:31:42 PM
	/// </remarks>
	internal class GetTrackingProcessTemplateMasterSearchFactory : IDomainObjectFactory<TrackingProcessTemplateMaster>
	{

		#region IDomainObjectFactory<TrackingProcessTemplateMaster> Members

		/// <summary>
		/// Reads only the row the reader is on and does not advance it.
		/// </summary>
		public TrackingProcessTemplateMaster Construct(IDataReader reader)
		{
			TrackingProcessTemplateMaster trackingProcessTemplateMaster = new TrackingProcessTemplateMaster();

			// RCount is copied per row like any other column; nothing here computes or adjusts it.
			Int32 ordinalRCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(ordinalRCount))
			{
				trackingProcessTemplateMaster.RCount = reader.GetInt32(ordinalRCount);
			}

			Int32 ordinalTrackingProcessTemplateID = reader.GetOrdinal("TrackingProcessTemplateID");
			if (!reader.IsDBNull(ordinalTrackingProcessTemplateID))
			{
				trackingProcessTemplateMaster.TrackingProcessTemplateID = reader.GetInt32(ordinalTrackingProcessTemplateID);
			}

			Int32 ordinalTrackingProcessTemplateName = reader.GetOrdinal("TrackingProcessTemplateName");
			if (!reader.IsDBNull(ordinalTrackingProcessTemplateName))
			{
				trackingProcessTemplateMaster.TrackingProcessTemplateName = reader.GetString(ordinalTrackingProcessTemplateName);
			}

			Int32 ordinalDescription = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(ordinalDescription))
			{
				trackingProcessTemplateMaster.Description = reader.GetString(ordinalDescription);
			}

			Int32 ordinalLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinalLocationID))
			{
				trackingProcessTemplateMaster.LocationID = reader.GetInt32(ordinalLocationID);
			}

			Int32 ordinalFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinalFlags))
			{
				trackingProcessTemplateMaster.Flags = reader.GetInt32(ordinalFlags);
			}

			Int32 ordinalActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinalActive))
			{
				// GetBoolean does no conversion of its own, so Active is expected back as a
				// boolean value.
				trackingProcessTemplateMaster.Active = reader.GetBoolean(ordinalActive);
			}

			Int32 ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinalCreatedBy))
			{
				trackingProcessTemplateMaster.CreatedBy = reader.GetString(ordinalCreatedBy);
			}

			Int32 ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinalCreatedOn))
			{
				// Dates are copied as read, and a null date is simply skipped.
				trackingProcessTemplateMaster.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
			}

			Int32 ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinalLastUpdatedBy))
			{
				trackingProcessTemplateMaster.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
			}

			Int32 ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinalLastUpdatedOn))
			{
				trackingProcessTemplateMaster.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
			}

			// Returns a new object for every call, so entities from different rows share no state.
			return trackingProcessTemplateMaster;
		}

		#endregion
	}
} // End Namespace
