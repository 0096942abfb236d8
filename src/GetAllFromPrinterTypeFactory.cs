/*
 * Turns the current row of a data reader into a new PrinterType. It looks up the LocationID,
 * PrinterTypeID and PrinterTypeName columns by name and copies each one that is not a database
 * null. A null column leaves its property as the PrinterType constructor set it.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromPrinterTypeFactory : IDomainObjectFactory<PrinterType>
    {   
        /// <summary> 
        /// Constructs an instance of a <see cref="PrinterType"/>.
        /// <param name="reader">An <see cref="IDataReader"/> representing a <see cref="PrinterType"/></param>. 
        /// <returns>A <see cref="PrinterType"/></returns> 
        /// </summary> 
        public PrinterType Construct(IDataReader reader) 
        {
            PrinterType pt = new PrinterType();

            var locationIdOrdinal = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(locationIdOrdinal))
            {
                pt.LocationID = reader.GetInt32(locationIdOrdinal);
            }

            var printerTypeIdOrdinal = reader.GetOrdinal("PrinterTypeID");

            if (!reader.IsDBNull(printerTypeIdOrdinal))
            {
                pt.PrinterTypeID = reader.GetInt32(printerTypeIdOrdinal);
            }

            var printerTypeNameOrdinal = reader.GetOrdinal("PrinterTypeName");

            if (!reader.IsDBNull(printerTypeNameOrdinal))
            {
                // Only a database null is skipped; an empty string in this column is copied as it
                // is.
                pt.PrinterTypeName = reader.GetString(printerTypeNameOrdinal);
            }

            return pt;
        }
    }
}
