/*
 * Builds a Printer from the current row of a data reader. Each column is looked up by name,
 * database nulls are skipped, and present values are read with typed getters. Construct does not
 * move the reader, so it handles one row per call and must follow a Read that placed the reader on
 * a row.
 */
using System.Data;
using System.Diagnostics.CodeAnalysis;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	[ExcludeFromCodeCoverage]
	internal class GetPrinterSearchFactory : IDomainObjectFactory<Printer>
	{
		/// <summary>
		/// Constructs the domain specific object.
		/// </summary>
		/// <param name="reader">The domain specific data reader.</param>
		public Printer Construct(IDataReader reader)
		{
			// The Printer is created first, so a null column, such as a null PortNo, skips its
			// assignment and leaves that property at its starting value.
			Printer value = new Printer();
			
			// GetOrdinal throws when the result set lacks the named column, so every column read
			// here, RCount included, must be selected by the query feeding the reader.
			int RCountIndex = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(RCountIndex))
				value.RCount = reader.GetInt32(RCountIndex);
			int PrinterIDIndex = reader.GetOrdinal("PrinterID");
			if (!reader.IsDBNull(PrinterIDIndex))
				value.PrinterID = reader.GetInt32(PrinterIDIndex);
			int LocationIDIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(LocationIDIndex))
				value.LocationID = reader.GetInt32(LocationIDIndex);
			int PrinterTypeIDIndex = reader.GetOrdinal("PrinterTypeID");
			if (!reader.IsDBNull(PrinterTypeIDIndex))
				value.PrinterTypeID = reader.GetInt32(PrinterTypeIDIndex);
			int ReportTemplateIDIndex = reader.GetOrdinal("ReportTemplateID");
			if (!reader.IsDBNull(ReportTemplateIDIndex))
				value.ReportTemplateID = reader.GetInt32(ReportTemplateIDIndex);
			int PrinterNameIndex = reader.GetOrdinal("PrinterName");
			if (!reader.IsDBNull(PrinterNameIndex))
				value.PrinterName = reader.GetString(PrinterNameIndex);
			int IPAddressIndex = reader.GetOrdinal("IPAddress");
			if (!reader.IsDBNull(IPAddressIndex))
				value.IPAddress = reader.GetString(IPAddressIndex);
			int DescriptionIndex = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(DescriptionIndex))
				value.Description = reader.GetString(DescriptionIndex);
			int ActiveIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ActiveIndex))
				value.Active = reader.GetBoolean(ActiveIndex);
			int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOnIndex))
				value.CreatedOn = reader.GetDateTime(CreatedOnIndex);
			int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(CreatedByIndex))
				value.CreatedBy = reader.GetString(CreatedByIndex);
			int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(LastUpdatedOnIndex))
				value.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
			int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(LastUpdatedByIndex))
				value.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
			int PortNoIndex = reader.GetOrdinal("PortNo");
			if (!reader.IsDBNull(PortNoIndex))
				value.PortNo = reader.GetInt32(PortNoIndex);
			// DivisionID is the one value read with GetInt16, so it must arrive as a 16-bit
			// integer while the other IDs are 32-bit.
			int DivisionIDIndex = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(DivisionIDIndex))
				value.DivisionID = reader.GetInt16(DivisionIDIndex);
			int FlagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(FlagsIndex))
				value.Flags = reader.GetInt32(FlagsIndex);
			return value;
		}
	}
}
