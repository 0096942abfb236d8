/*
 * Builds one ChartData entity from the current row of a data reader, copying each column that
 * holds a value into the property of the same name. The repository's GetAllFromChartData hands
 * this factory to the base class together with the selection command. The row set that procedure
 * returns must therefore supply every column read here.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
	using System.Data.SqlTypes;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
	using BraveNor.LIMS.DAL.BusinessEntities;
	
    internal class GetAllFromChartDataFactory : IDomainObjectFactory<ChartData> 
    {
        /// <summary>
        /// Reads only the row the reader is already positioned on; it never calls Read, so moving
        /// through rows is the caller's job.
        /// </summary>
        public ChartData Construct(IDataReader reader)
        {
            ChartData item = new ChartData();
			
			// GetOrdinal looks the column up by name and throws IndexOutOfRangeException if it is
			// absent, so a result set missing any of these columns fails the whole read rather
			// than leaving one property empty.
			int ChartDataIDIndex = reader.GetOrdinal("ChartDataID");
			// A NULL column is skipped, so the property keeps whatever the ChartData constructor
			// left in it; the same check guards every column below.
			if(!reader.IsDBNull(ChartDataIDIndex))
			    item.ChartDataID = reader.GetInt64(ChartDataIDIndex);

			int ChartSetIDIndex = reader.GetOrdinal("ChartSetID");
			if(!reader.IsDBNull(ChartSetIDIndex))
			    item.ChartSetID = reader.GetInt64(ChartSetIDIndex);

			int DataNameIndex = reader.GetOrdinal("DataName");
			if(!reader.IsDBNull(DataNameIndex))
			    item.DataName = reader.GetString(DataNameIndex);

			int SequenceIndex = reader.GetOrdinal("Sequence");
			if(!reader.IsDBNull(SequenceIndex))
			    item.Sequence = reader.GetInt32(SequenceIndex);

			int ReportedNameIndex = reader.GetOrdinal("ReportedName");
			if(!reader.IsDBNull(ReportedNameIndex))
			    item.ReportedName = reader.GetString(ReportedNameIndex);

			int ElementSymbolIndex = reader.GetOrdinal("ElementSymbol");
			if(!reader.IsDBNull(ElementSymbolIndex))
			    item.ElementSymbol = reader.GetString(ElementSymbolIndex);

			int DigestCodeIndex = reader.GetOrdinal("DigestCode");
			if(!reader.IsDBNull(DigestCodeIndex))
			    item.DigestCode = reader.GetString(DigestCodeIndex);

			// With SqlDataReader the typed getters do not convert: GetInt32 on a column that is
			// not an int raises InvalidCastException.
			int SchemeIDIndex = reader.GetOrdinal("SchemeID");
			if(!reader.IsDBNull(SchemeIDIndex))
			    item.SchemeID = reader.GetInt32(SchemeIDIndex);

			int DiplayValueFormatIndex = reader.GetOrdinal("DiplayValueFormat");
			if(!reader.IsDBNull(DiplayValueFormatIndex))
			    item.DiplayValueFormat = reader.GetString(DiplayValueFormatIndex);

			int UnitIDIndex = reader.GetOrdinal("UnitID");
			if(!reader.IsDBNull(UnitIDIndex))
			    item.UnitID = reader.GetInt32(UnitIDIndex);

			int DisplayTransformValueFormatIndex = reader.GetOrdinal("DisplayTransformValueFormat");
			if(!reader.IsDBNull(DisplayTransformValueFormatIndex))
			    item.DisplayTransformValueFormat = reader.GetString(DisplayTransformValueFormatIndex);

			int DisplayPTValueFormatIndex = reader.GetOrdinal("DisplayPTValueFormat");
			if(!reader.IsDBNull(DisplayPTValueFormatIndex))
			    item.DisplayPTValueFormat = reader.GetString(DisplayPTValueFormatIndex);

			int DisplayDeltaValueFormatIndex = reader.GetOrdinal("DisplayDeltaValueFormat");
			if(!reader.IsDBNull(DisplayDeltaValueFormatIndex))
			    item.DisplayDeltaValueFormat = reader.GetString(DisplayDeltaValueFormatIndex);

			int DisplayEWMAValueFormatIndex = reader.GetOrdinal("DisplayEWMAValueFormat");
			if(!reader.IsDBNull(DisplayEWMAValueFormatIndex))
			    item.DisplayEWMAValueFormat = reader.GetString(DisplayEWMAValueFormatIndex);

			int DataInstanceIndex = reader.GetOrdinal("DataInstance");
			if(!reader.IsDBNull(DataInstanceIndex))
			    item.DataInstance = reader.GetInt32(DataInstanceIndex);

			int TransformExpressionIndex = reader.GetOrdinal("TransformExpression");
			if(!reader.IsDBNull(TransformExpressionIndex))
			    item.TransformExpression = reader.GetString(TransformExpressionIndex);

			// DivisionID is read as a 16-bit value, matching the Int16 parameter that the insert
			// and update factories send for it.
			int DivisionIDIndex = reader.GetOrdinal("DivisionID");
			if(!reader.IsDBNull(DivisionIDIndex))
			    item.DivisionID = reader.GetInt16(DivisionIDIndex);

			int LocationIDIndex = reader.GetOrdinal("LocationID");
			if(!reader.IsDBNull(LocationIDIndex))
			    item.LocationID = reader.GetInt32(LocationIDIndex);

			// GetBoolean expects a bit column; a NULL leaves Active at its default rather than
			// setting it to false.
			int ActiveIndex = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(ActiveIndex))
			    item.Active = reader.GetBoolean(ActiveIndex);

			int FlagsIndex = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(FlagsIndex))
			    item.Flags = reader.GetInt32(FlagsIndex);

			// Dates are read with GetDateTime, so CreatedOn and LastUpdatedOn arrive as the
			// database values with no time zone adjustment made here.
			int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(CreatedOnIndex))
			    item.CreatedOn = reader.GetDateTime(CreatedOnIndex);

			int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(CreatedByIndex))
			    item.CreatedBy = reader.GetString(CreatedByIndex);

			int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(LastUpdatedOnIndex))
			    item.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);

			int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(LastUpdatedByIndex))
			    item.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);

			
            return item;
        }
    }
}
