/*
 * Maps the current row of a data reader onto a new SpecType entity, looking each column up by
 * name. A database NULL leaves the matching property at its initial value. It reads the same ten
 * columns as the SpecType factories used for the by-ID lookup and the search, only in a different
 * order; the order does not matter because columns are found by name.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromSpecTypeFactory :
        IDomainObjectFactory<BusinessEntities.SpecType>
    {
        /// <summary>
        /// Called on a reader already positioned on the row to convert; it does not call Read
        /// itself.
        /// </summary>
        public BusinessEntities.SpecType Construct(IDataReader reader)
        {
            var specType = new BusinessEntities.SpecType();

            // A missing column makes GetOrdinal throw IndexOutOfRangeException, so the query must
            // return every column named here.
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
                // LocationID and WorkTypeID are read as 32-bit integers, so those columns must be
                // int.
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

            // A new object is created on every call, so entities built from different rows share
            // no state.
            return specType;
        }
    }
}
