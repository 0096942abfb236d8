/*
 * Maps the current row of a data reader onto a new Printer. For each of fifteen columns it looks
 * up the column's position by name, skips the column when it holds a database null, and otherwise
 * copies it into the matching property with the typed getter for that column's type. Construct
 * reads the reader but never advances it, so the caller must move the reader onto a row before
 * each call and calls it once per row.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromPrinterFactory : IDomainObjectFactory<Printer>
    {   
        /// <summary> 
        /// Constructs an instance of a <see cref="Printer"/>. 
        /// <param name="reader">An <see cref="IDataReader"/> representing a <see cref="Printer"/></param>. 
        /// <returns>A <see cref="Printer"/></returns> 
        /// </summary> 
        public Printer Construct(IDataReader reader) 
        {
            // Starting from a fresh Printer means any column found null leaves that property at
            // whatever value the Printer constructor gives it.
            Printer p = new Printer();

            // GetOrdinal looks the column up by name, so the column order of the result set does
            // not matter. A column name missing from the result set makes GetOrdinal throw
            // IndexOutOfRangeException before any later column is read.
            var activeOrdinal = reader.GetOrdinal("Active");

            // The null check has to come before the typed read, because reading a null column
            // through GetBoolean and the other typed getters throws instead of returning a
            // default.
            if (!reader.IsDBNull(activeOrdinal))
            {
                p.Active = reader.GetBoolean(activeOrdinal);
            }

            var createdByOrdinal = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByOrdinal))
            {
                p.CreatedBy = reader.GetString(createdByOrdinal);
            }

            var createdOnOrdinal = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnOrdinal))
            {
                p.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            var descriptionOrdinal = reader.GetOrdinal("Description");

            if (!reader.IsDBNull(descriptionOrdinal))
            {
                p.Description = reader.GetString(descriptionOrdinal);
            }

            var ipAddressOrdinal = reader.GetOrdinal("IPAddress");

            if (!reader.IsDBNull(ipAddressOrdinal))
            {
                p.IPAddress = reader.GetString(ipAddressOrdinal);
            }

            var lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                p.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            var lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                p.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            var locationIdOrdinal = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(locationIdOrdinal))
            {
                // Numeric IDs such as LocationID are read as 32-bit integers, so the column must
                // hold a type that GetInt32 accepts.
                p.LocationID = reader.GetInt32(locationIdOrdinal);
            }

            var printerIDOrdinal = reader.GetOrdinal("PrinterID");

            if (!reader.IsDBNull(printerIDOrdinal))
            {
                p.PrinterID = reader.GetInt32(printerIDOrdinal);
            }

            var printerNameOrdinal = reader.GetOrdinal("PrinterName");

            if (!reader.IsDBNull(printerNameOrdinal))
            {
                p.PrinterName = reader.GetString(printerNameOrdinal);
            }

            var printerTypeIDOrdinal = reader.GetOrdinal("PrinterTypeID");

            if (!reader.IsDBNull(printerTypeIDOrdinal))
            {
                p.PrinterTypeID = reader.GetInt32(printerTypeIDOrdinal);
            }

            var reportTemplateIDOrdinal = reader.GetOrdinal("ReportTemplateID");

            if (!reader.IsDBNull(reportTemplateIDOrdinal))
            {
                p.ReportTemplateID = reader.GetInt32(reportTemplateIDOrdinal);
            }

            var portNoOrdinal = reader.GetOrdinal("PortNo");

            if (!reader.IsDBNull(portNoOrdinal))
            {
                p.PortNo = reader.GetInt32(portNoOrdinal);
            }

            var divisionIDOrdinal = reader.GetOrdinal("DivisionID");

            if (!reader.IsDBNull(divisionIDOrdinal))
            {
                // DivisionID is read with GetInt16, unlike the 32-bit reads of the other numeric
                // columns, so this column must be a 16-bit integer type for the read to succeed.
                p.DivisionID = reader.GetInt16(divisionIDOrdinal);
            }

            var flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                p.Flags = reader.GetInt32(flagsOrdinal);
            }

            // No column is required to be non-null, so a row whose columns are all null still
            // yields a Printer.
            return p;
        }
    }
}
