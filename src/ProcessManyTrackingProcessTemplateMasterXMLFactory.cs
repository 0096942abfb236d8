/*
 * Maps one row returned by the ProcessManyTrackingProcessTemplateMasterXML procedure to a
 * TrackingProcessTemplateMaster. It reads the same ten columns as the by-ID factory plus
 * ActionRequired. Each column is looked up by name and skipped when DBNull, so the procedure's
 * result set must carry all eleven names.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <remarks>
	/// Generated on 1/27/2021 3:36:59 PM
	/// </remarks>
	internal class ProcessManyTrackingProcessTemplateMasterXMLFactory : IDomainObjectFactory<TrackingProcessTemplateMaster>
	{

		#region IDomainObjectFactory<TrackingProcessTemplateMaster> Members

		/// <summary>
		/// Maps only the reader's current row and never calls Read itself.
		/// </summary>
		public TrackingProcessTemplateMaster Construct(IDataReader reader)
		{
			TrackingProcessTemplateMaster trackingProcessTemplateMaster = new TrackingProcessTemplateMaster();

			// GetOrdinal throws for a missing column, so a result set without any one of these
			// names fails before the object is returned.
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
				// GetBoolean performs no conversion of its own, so Active is expected as a boolean
				// column.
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

			// ActionRequired is read with GetString, so it is expected as text. It is the only
			// column this factory adds over the by-ID one.
			Int32 ordinalActionRequired = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ordinalActionRequired))
			{
				trackingProcessTemplateMaster.ActionRequired = reader.GetString(ordinalActionRequired);
			}

			// Columns that were null leave their properties at the values a new object starts
			// with.
			return trackingProcessTemplateMaster;
		}

		#endregion
	}
} // End Namespace
