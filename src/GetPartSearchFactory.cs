/*
 * Turns the current row of a search result into a new Part, reading the same columns as the by-ID
 * row mapper plus a leading RCount column. Each column is found by name and skipped when it holds
 * database NULL, so those properties keep the value a new Part starts with. The caller owns the
 * reader and calls Construct once per row; nothing here advances it. A result set that lacks any
 * of these columns, RCount included, makes GetOrdinal throw, and the row is not mapped.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Unlike the other factories in this namespace, this class is not sealed.
    /// </summary>
    internal class GetPartSearchFactory : IDomainObjectFactory<Part>
    {
        public Part Construct(IDataReader reader)
        {
            var part = new Part();

            var ordinal = 0;

            // RCount is read from every row into the Part itself, so each row of the search result
            // must carry this column; the by-ID mapping never reads it.
            ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
                part.RCount = reader.GetInt32(ordinal);

            // From here on the columns and getters match the by-ID mapper, so a type change to a
            // column has to be made in both places.
            ordinal = reader.GetOrdinal("PartID");
            if (!reader.IsDBNull(ordinal))
                part.PartID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("PartDescription");
            if (!reader.IsDBNull(ordinal))
                part.PartDescription = reader.GetString(ordinal);

            // DivisionID needs a 16-bit integer column, and the search criteria also hold it as a
            // short.
            ordinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinal))
                part.DivisionID = reader.GetInt16(ordinal);

            ordinal = reader.GetOrdinal("Manufacturer");
            if (!reader.IsDBNull(ordinal))
                part.Manufacturer = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("MFGPartNum");
            if (!reader.IsDBNull(ordinal))
                part.MFGPartNum = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("VendorID");
            if (!reader.IsDBNull(ordinal))
                part.VendorID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("VendorPartNum");
            if (!reader.IsDBNull(ordinal))
                part.VendorPartNum = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("PartType");
            if (!reader.IsDBNull(ordinal))
                part.PartType = reader.GetString(ordinal);

            // Cost is read as decimal, and a NULL cost leaves the property at its initial value
            // rather than setting it to zero.
            ordinal = reader.GetOrdinal("Cost");
            if (!reader.IsDBNull(ordinal))
                part.Cost = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("CostUnit");
            if (!reader.IsDBNull(ordinal))
                part.CostUnit = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("Currency");
            if (!reader.IsDBNull(ordinal))
                part.Currency = reader.GetString(ordinal);

            // Active is read with GetBoolean, so the column must come back as a boolean type.
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
                part.Active = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("ExpirationDate");
            if (!reader.IsDBNull(ordinal))
                part.ExpirationDate = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("Location");
            if (!reader.IsDBNull(ordinal))
                part.Location = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("Quantity");
            if (!reader.IsDBNull(ordinal))
                part.Quantity = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("Model");
            if (!reader.IsDBNull(ordinal))
                part.Model = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("SubPartType");
            if (!reader.IsDBNull(ordinal))
                part.SubPartType = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("MaximumDensity");
            if (!reader.IsDBNull(ordinal))
                part.MaximumDensity = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("MaximumDensityUnit");
            if (!reader.IsDBNull(ordinal))
                part.MaximumDensityUnit = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("MaximumViscosity");
            if (!reader.IsDBNull(ordinal))
                part.MaximumViscosity = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("MaximumViscosityUnit");
            if (!reader.IsDBNull(ordinal))
                part.MaximumViscosityUnit = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
                part.Flags = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
                part.CreatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
                part.CreatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
                part.LastUpdatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
                part.LastUpdatedOn = reader.GetDateTime(ordinal);

            return part;
        }
    }
}
