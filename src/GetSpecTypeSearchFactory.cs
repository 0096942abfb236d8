/*
 * Converts each row of the SpecType search result into a new SpecType entity, reading ten columns
 * by name and skipping any that hold database NULL. The repository's search method pairs it with
 * GetSpecTypeSearchSelectionFactory, which builds the command whose results pass through here.
 * Column order in the result set does not matter, but every named column must exist.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSpecTypeSearchFactory :
        IDomainObjectFactory<BusinessEntities.SpecType>
    {
        /// <summary>
        /// Reads only the current row and does not move the reader.
        /// </summary>
        public BusinessEntities.SpecType Construct(IDataReader reader)
        {
            var specType = new BusinessEntities.SpecType();

            // A column absent from the search result makes GetOrdinal throw
            // IndexOutOfRangeException, so the search result must keep all ten columns.
            Int32 CreatedByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByColumnIndex))
            {
                specType.CreatedBy = reader.GetString(CreatedByColumnIndex);
            }

            Int32 CreatedOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnColumnIndex) &&
                !reader.IsDBNull(CreatedOnColumnIndex))
            {
                specType.CreatedOn = reader.GetDateTime(CreatedOnColumnIndex);
            }

            Int32 FlagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsColumnIndex) &&
                !reader.IsDBNull(FlagsColumnIndex))
            {
                // Flags is read as a 32-bit integer; a NULL Flags column leaves the property at
                // its initial value rather than setting it to zero.
                specType.Flags = reader.GetInt32(FlagsColumnIndex);
            }

            Int32 LastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByColumnIndex))
            {
                specType.LastUpdatedBy = reader.GetString(LastUpdatedByColumnIndex);
            }

            Int32 LastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnColumnIndex) &&
                !reader.IsDBNull(LastUpdatedOnColumnIndex))
            {
                specType.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnColumnIndex);
            }

            Int32 LocationIDColumnIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDColumnIndex))
            {
                specType.LocationID = reader.GetInt32(LocationIDColumnIndex);
            }

            Int32 SpecTypeDescriptionColumnIndex = reader.GetOrdinal("SpecTypeDescription");
            if (!reader.IsDBNull(SpecTypeDescriptionColumnIndex))
            {
                specType.SpecTypeDescription = reader.GetString(SpecTypeDescriptionColumnIndex);
            }

            Int32 SpecTypeIDColumnIndex = reader.GetOrdinal("SpecTypeID");
            if (!reader.IsDBNull(SpecTypeIDColumnIndex))
            {
                specType.SpecTypeID = reader.GetInt32(SpecTypeIDColumnIndex);
            }

            Int32 SpecTypeNameColumnIndex = reader.GetOrdinal("SpecTypeName");
            if (!reader.IsDBNull(SpecTypeNameColumnIndex))
            {
                specType.SpecTypeName = reader.GetString(SpecTypeNameColumnIndex);
            }

            Int32 WorkTypeIDColumnIndex = reader.GetOrdinal("WorkTypeID");
            if (!reader.IsDBNull(WorkTypeIDColumnIndex))
            {
                specType.WorkTypeID = reader.GetInt32(WorkTypeIDColumnIndex);
            }

            // The entity is returned even when every column was NULL, in which case no property
            // has been assigned.
            return specType;
        }
    }
}
