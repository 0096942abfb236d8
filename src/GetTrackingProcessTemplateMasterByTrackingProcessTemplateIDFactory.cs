/*
 * Builds a TrackingProcessTemplateMaster from the current row of a data reader, copying ten
 * columns by name and skipping any whose value is DBNull. It reads the same columns as the search
 * and XML factories in this document, minus RCount and ActionRequired respectively, so the
 * single-record procedure need not return those two.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <remarks>
	/// Generated on 1/27/2021 3:18:41 PM
	/// </remarks>
	internal sealed class GetTrackingProcessTemplateMasterByTrackingProcessTemplateIDFactory : IDomainObjectFactory<TrackingProcessTemplateMaster>
	{
		#region IDomainObjectFactory<TrackingProcessTemplateMaster> Members

		/// <summary>
		/// Works on the row the reader is already on and never calls Read, so the caller decides
		/// which row is mapped.
		/// </summary>
		public TrackingProcessTemplateMaster Construct(IDataReader reader)
		{
			TrackingProcessTemplateMaster trackingProcessTemplateMaster = new TrackingProcessTemplateMaster();

			// GetOrdinal throws if the column is missing, so the procedure's result must include
			// every one of these ten names.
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
				// GetBoolean reads Active with no conversion of its own, so the column is expected
				// to come back as a boolean value.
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

			// Properties whose columns were null keep their starting values in the returned
			// object.
			return trackingProcessTemplateMaster;
		}

		#endregion
	}
} // End Namespace
