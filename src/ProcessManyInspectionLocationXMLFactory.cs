using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds one InspectionLocation from each row returned by the ProcessManyInspectionLocationXML
    /// procedure.
    /// </summary>
    internal class ProcessManyInspectionLocationXMLFactory : IDomainObjectFactory<InspectionLocation>
    {
        #region IDomainObjectFactory<InspectionLocation> Members

        /// <summary>
        /// Each column is looked up by name, so column order in the result set does not matter.
        /// GetOrdinal throws if a named column is missing from the result set.
        /// </summary>
        public InspectionLocation Construct(IDataReader reader)
        {
            InspectionLocation inspectionLocation = new InspectionLocation();

            int ordinalPosition0 = reader.GetOrdinal("InspectionLocationID");
            // A DBNull column is skipped, so that property keeps the default of a new
            // InspectionLocation rather than failing on the typed getter.
            if (!reader.IsDBNull(ordinalPosition0))
            {
                inspectionLocation.InspectionLocationID = reader.GetInt32(ordinalPosition0);
            }

            int ordinalPosition1 = reader.GetOrdinal("InspectionLocationName");
            if (!reader.IsDBNull(ordinalPosition1))
            {
                inspectionLocation.InspectionLocationName = reader.GetString(ordinalPosition1);
            }

            int ordinalPosition2 = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinalPosition2))
            {
                inspectionLocation.Description = reader.GetString(ordinalPosition2);
            }

            int ordinalPosition3 = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinalPosition3))
            {
                inspectionLocation.Active = reader.GetBoolean(ordinalPosition3);
            }

            int ordinalPosition4 = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalPosition4))
            {
                inspectionLocation.Flags = reader.GetInt32(ordinalPosition4);
            }

            int ordinalPosition5 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalPosition5))
            {
                inspectionLocation.CreatedOn = reader.GetDateTime(ordinalPosition5);
            }

            int ordinalPosition6 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalPosition6))
            {
                inspectionLocation.CreatedBy = reader.GetString(ordinalPosition6);
            }

            int ordinalPosition7 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalPosition7))
            {
                inspectionLocation.LastUpdatedOn = reader.GetDateTime(ordinalPosition7);
            }

            int ordinalPosition8 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalPosition8))
            {
                inspectionLocation.LastUpdatedBy = reader.GetString(ordinalPosition8);
            }
            // The ordinal variables jump from 8 to 10 and then to 12. They are only local names;
            // lookup is by column name.
            int ordinalPosition10 = reader.GetOrdinal("InspectionLocationTypeName");
            if (!reader.IsDBNull(ordinalPosition10))
            {
                inspectionLocation.InspectionLocationTypeName = reader.GetString(ordinalPosition10);
            }
            int ordinalPosition12 = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinalPosition12))
            {
                // DivisionID is read with GetInt16, so the column must be a smallint. That matches
                // the Int16 parameter used when updating.
                inspectionLocation.DivisionID = reader.GetInt16(ordinalPosition12);
            }
            int ordinalPosition13 = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinalPosition13))
            {
                // ActionRequired is read only by this factory. The update command does not send
                // it.
                inspectionLocation.ActionRequired = reader.GetString(ordinalPosition13);
            }
            // Sprint-26 CR 5414: Start : Addition of City & Country
            inspectionLocation.Country = reader.GetDataValue<System.String>("Country");
            // Country and City use the GetDataValue extension rather than the IsDBNull pattern
            // used for the other columns.
            inspectionLocation.City = reader.GetDataValue<System.String>("City");
            // Sprint-26 CR 5414: End : Addition of City & Country
            return inspectionLocation;
        }

        #endregion
    }
}
