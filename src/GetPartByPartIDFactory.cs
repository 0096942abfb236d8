/*
 * Turns the current row of a data reader into a new Part, copying each named column into the
 * matching property. Every column is looked up by name and checked for database NULL before its
 * typed getter runs, so a NULL leaves that property at whatever value a new Part starts with.
 * Construct never moves the reader; the caller advances it and calls Construct once per row. The
 * getter chosen for each column fixes the type the result set has to deliver, and a column missing
 * from the result set stops the mapping with an exception from GetOrdinal.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Row mapper for Part results that carry no row count column; it reads the same columns the
    /// insert factory sends, plus PartID.
    /// </summary>
    internal sealed class GetPartByPartIDFactory : IDomainObjectFactory<Part>
    {
        public Part Construct(IDataReader reader)
        {
            // A fresh object is built on each call, so no value carries over from an earlier row.
            var part = new Part();

            // One ordinal variable is reused for every column, and each lookup overwrites it
            // before it is used.
            var ordinal = 0;

            ordinal = reader.GetOrdinal("PartID");
            // Typed getters cannot return a database NULL, so every read is guarded by this check
            // first.
            if (!reader.IsDBNull(ordinal))
                part.PartID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("PartDescription");
            if (!reader.IsDBNull(ordinal))
                part.PartDescription = reader.GetString(ordinal);

            // DivisionID is read as a 16-bit integer, matching the Int16 parameter that the insert
            // and search commands send.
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

            ordinal = reader.GetOrdinal("Cost");
            if (!reader.IsDBNull(ordinal))
                part.Cost = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("CostUnit");
            if (!reader.IsDBNull(ordinal))
                part.CostUnit = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("Currency");
            if (!reader.IsDBNull(ordinal))
                part.Currency = reader.GetString(ordinal);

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

            // MaximumDensity is read as text while its unit column is read as an integer; the
            // viscosity pair below is split the same way.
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

            // The created and last-updated columns are copied as stored, and nothing here fills
            // them in when they are NULL.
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
