/*
 * Turns the current row of an IDataReader into a new InspectionLocation, copying each named column
 * into the matching property. Construct looks up most columns' ordinals by name and assigns only
 * when the value is not DB null, leaving null columns at the object's initial values. Country and
 * City instead go through the GetDataValue helper with a string type argument. The reader must
 * already be on a row, and it is neither advanced nor closed here.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Stateless; each Construct call builds one object from the reader it is given.
    /// </summary>
    internal class ProcessManyInspectionLocationXMLFactory : IDomainObjectFactory<InspectionLocation>
    {
        #region IDomainObjectFactory<InspectionLocation> Members

        /// <summary>
        /// Every column looked up through GetOrdinal below, including ActionRequired, must exist in
        /// the result set, or the name lookup fails.
        /// </summary>
        public InspectionLocation Construct(IDataReader reader)
        {
            InspectionLocation inspectionLocation = new InspectionLocation();

            int inspectionLocationIDOrdinal = reader.GetOrdinal("InspectionLocationID");
            if (!reader.IsDBNull(inspectionLocationIDOrdinal))
            {
                inspectionLocation.InspectionLocationID = reader.GetInt32(inspectionLocationIDOrdinal);
            }

            int inspectionLocationNameOrdinal = reader.GetOrdinal("InspectionLocationName");
            if (!reader.IsDBNull(inspectionLocationNameOrdinal))
            {
                inspectionLocation.InspectionLocationName = reader.GetString(inspectionLocationNameOrdinal);
            }

            int descriptionOrdinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionOrdinal))
            {
                inspectionLocation.Description = reader.GetString(descriptionOrdinal);
            }

            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
            {
                // Active is read with GetBoolean, so the column must come back as a boolean type.
                inspectionLocation.Active = reader.GetBoolean(activeOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                inspectionLocation.Flags = reader.GetInt32(flagsOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                inspectionLocation.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                inspectionLocation.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                inspectionLocation.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                inspectionLocation.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            int inspectionLocationTypeNameOrdinal = reader.GetOrdinal("InspectionLocationTypeName");
            if (!reader.IsDBNull(inspectionLocationTypeNameOrdinal))
            {
                inspectionLocation.InspectionLocationTypeName = reader.GetString(inspectionLocationTypeNameOrdinal);
            }
            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDOrdinal))
            {
                // DivisionID is read as a 16-bit integer, the same width
                // InspectionLocationUpdateFactory uses when sending it.
                inspectionLocation.DivisionID = reader.GetInt16(divisionIDOrdinal);
            }
            int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredOrdinal))
            {
                // ActionRequired is read here but is not among the parameters
                // InspectionLocationUpdateFactory sends.
                inspectionLocation.ActionRequired = reader.GetString(actionRequiredOrdinal);
            }
            // Sprint-26 CR 5414: Start : Addition of City & Country
            inspectionLocation.Country = reader.GetDataValue<System.String>("Country");
            // Like Country on the line before, City comes through GetDataValue rather than the
            // ordinal and IsDBNull pattern.
            inspectionLocation.City = reader.GetDataValue<System.String>("City");
            // Sprint-26 CR 5414: End : Addition of City & Country
            return inspectionLocation;
        }

        #endregion
    }
}
