/*
 * Builds a new Standard from the current row of a search result, reading fifteen columns by name:
 * the fourteen entity columns that the document's other Standard readers use, plus RCount. As in
 * those readers, each column is found with GetOrdinal, tested for NULL, and only then copied with
 * the getter for its type. A NULL column therefore leaves the matching property at its starting
 * value. Every row must carry all fifteen names, RCount included, or GetOrdinal throws.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Text;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Factory for creating Standard entities from SQL
    /// </summary>
    internal class GetStandardSearchFactory : IDomainObjectFactory<Standard>
    {
        #region IDomainObjectFactory<Standard> Members

        /// <summary>
        /// Creates a new Standard entity from a prepopulated data reader.
        /// </summary>
        /// <param name="reader">The data reader from which to construct the entity.</param>
        /// <returns>The constructed instance.</returns>
        public Standard Construct(IDataReader reader)
        {
            // One entity is built per call from the row the reader is already positioned on.
            Standard standard = new Standard();
            // RCount is read first but, like every column here, by name, so its position in the
            // select list does not matter.
            int index = reader.GetOrdinal("RCount");
            // If RCount is NULL the property stays at the new entity's starting value, the same as
            // for any other column.
            if (!reader.IsDBNull(index))
            {
                // RCount is read with GetInt32, so its column must hold a value the reader can
                // return as a 32-bit integer.
                standard.RCount = reader.GetInt32(index);
            }
            // Everything from StandardID onward is the same column set as the other Standard
            // readers, so a column added to those readers has to be added here too if search
            // results are to carry it.
            index = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(index))
            {
                standard.StandardID = reader.GetInt32(index);
            }
            index = reader.GetOrdinal("StandardTypeID");
            if (!reader.IsDBNull(index))
            {
                standard.StandardTypeID = reader.GetInt32(index);
            }
            index = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(index))
            {
                standard.Active = reader.GetBoolean(index);
            }
            index = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(index))
            {
                standard.LastUpdatedOn = reader.GetDateTime(index);
            }
            index = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(index))
            {
                standard.LastUpdatedBy = reader.GetString(index);
            }
            index = reader.GetOrdinal("StandardName");
            if (!reader.IsDBNull(index))
            {
                standard.StandardName = reader.GetString(index);
            }
            index = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(index))
            {
                standard.LocationID = reader.GetInt32(index);
            }
            index = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(index))
            {
                standard.CreatedOn = reader.GetDateTime(index);
            }
            index = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(index))
            {
                standard.CreatedBy = reader.GetString(index);
            }
            index = reader.GetOrdinal("StandardNumber");
            if (!reader.IsDBNull(index))
            {
                standard.StandardNumber = reader.GetInt32(index);
            }
            index = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(index))
            {
                standard.Flags = reader.GetInt32(index);
            }
            index = reader.GetOrdinal("ShortName");
            if (!reader.IsDBNull(index))
            {
                standard.ShortName = reader.GetString(index);
            }
            index = reader.GetOrdinal("CertificateFilePath");
            if (!reader.IsDBNull(index))
            {
                standard.CertificateFilePath = reader.GetString(index);
            }
            index = reader.GetOrdinal("MoistHoursLimit");
            if (!reader.IsDBNull(index))
            {
                // A NULL MoistHoursLimit column is skipped, so GetDecimal only ever runs on a
                // non-NULL value.
                standard.MoistHoursLimit = reader.GetDecimal(index);
            }
            // The entity is returned without checking whether any column had a value.
            return standard;
        }

        #endregion
    }
}
