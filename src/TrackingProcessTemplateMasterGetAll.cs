/*
 * Reads TrackingProcessTemplateMaster rows and builds the command that fetches all of them. The
 * selection factory issues GetAllFromTrackingProcessTemplateMaster with no parameters. The domain
 * factory turns the reader's current row into an entity, copying a column only when it is not
 * DBNull, so null columns leave the property at its default.
 */
#pragma warning disable 1591

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

	/// <summary>
	/// Construct reads only the current row and never calls Read, so advancing the reader is the
	/// caller's part.
	/// </summary>
	internal class GetAllFromTrackingProcessTemplateMasterFactory : IDomainObjectFactory<TrackingProcessTemplateMaster>
    {
            public TrackingProcessTemplateMaster Construct(IDataReader reader)
        {
                TrackingProcessTemplateMaster speTrackingProcessTemplateMaster = new TrackingProcessTemplateMaster();
				
					{
						// Each braced block scopes its own ordinal variable. GetOrdinal finds the
						// column by name, so column order does not matter, but each named column
						// must be present in the result.
						int ordinal = reader.GetOrdinal("TrackingProcessTemplateID");
						// A NULL column is skipped rather than read, since the typed getters
						// cannot return null; the property keeps the value the new entity starts
						// with.
						if (reader.IsDBNull(ordinal) == false)
						{
							speTrackingProcessTemplateMaster.TrackingProcessTemplateID = reader.GetInt32(ordinal);
						}
					}
                    {
						int ordinal = reader.GetOrdinal("TrackingProcessTemplateName");
						if (reader.IsDBNull(ordinal) == false)
						{
							speTrackingProcessTemplateMaster.TrackingProcessTemplateName = reader.GetString(ordinal);
						}
					}
                    {
						int ordinal = reader.GetOrdinal("Description");
						if (reader.IsDBNull(ordinal) == false)
						{
							speTrackingProcessTemplateMaster.Description = reader.GetString(ordinal);
						}
					}
                    {
						int ordinal = reader.GetOrdinal("LocationID");
						if (reader.IsDBNull(ordinal) == false)
						{
							speTrackingProcessTemplateMaster.LocationID = reader.GetInt32(ordinal);
						}
					}
                    {
						int ordinal = reader.GetOrdinal("Flags");
						if (reader.IsDBNull(ordinal) == false)
						{
							speTrackingProcessTemplateMaster.Flags = reader.GetInt32(ordinal);
						}
					}
                    {
						int ordinal = reader.GetOrdinal("Active");
						if (reader.IsDBNull(ordinal) == false)
						{
							// The typed getters here do not convert between types, so Active must
							// come back as a bit, the IDs and Flags as int, and the dates as
							// datetime.
							speTrackingProcessTemplateMaster.Active = reader.GetBoolean(ordinal);
						}
					}
                    {
						int ordinal = reader.GetOrdinal("CreatedBy");
						if (reader.IsDBNull(ordinal) == false)
						{
							speTrackingProcessTemplateMaster.CreatedBy = reader.GetString(ordinal);
						}
					}
                    {
						int ordinal = reader.GetOrdinal("CreatedOn");
						if (reader.IsDBNull(ordinal) == false)
						{
							speTrackingProcessTemplateMaster.CreatedOn = reader.GetDateTime(ordinal);
						}
					}
                    {
						int ordinal = reader.GetOrdinal("LastUpdatedBy");
						if (reader.IsDBNull(ordinal) == false)
						{
							speTrackingProcessTemplateMaster.LastUpdatedBy = reader.GetString(ordinal);
						}
					}
                    {
						int ordinal = reader.GetOrdinal("LastUpdatedOn");
						if (reader.IsDBNull(ordinal) == false)
						{
							speTrackingProcessTemplateMaster.LastUpdatedOn = reader.GetDateTime(ordinal);
						}
					}
                return speTrackingProcessTemplateMaster;
        }
    }
}

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Text;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

	/// <summary>
	/// Takes NullableIdentity as its filter type to fit ISelectionFactory, but
	/// ConstructSelectCommand ignores it.
	/// </summary>
	internal sealed class GetAllFromTrackingProcessTemplateMasterSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
        public GetAllFromTrackingProcessTemplateMasterSelectionFactory() { }
		
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
			return db.GetStoredProcCommand("GetAllFromTrackingProcessTemplateMaster");
        }
        /// <summary>
        /// The command has no parameters, so there is nothing to map and every name throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
#pragma warning restore 1591
