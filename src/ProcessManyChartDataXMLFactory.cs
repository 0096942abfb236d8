/*
 * Converts the current row of a ProcessManyChartDataXML result into a ChartData object. It reads
 * the same columns as the other ChartData readers, plus an ActionRequired text column. Construct
 * finds each column by name, skips database nulls, and copies every other value through a getter
 * of a fixed type into the matching property. Every listed column must be present in the result,
 * even when its value is null, because the lookup by name runs before the null check. The reader
 * is neither advanced nor closed, so the caller reads rows one at a time and calls Construct for
 * each.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Text;
    using System.Data;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
	/// Implements the IDomainObjectFactory interface for the ProcessManyChartDataXML stored procedure.
	/// This class provides the functionality to construct domain objects from a database data reader.
	/// </summary>
    class ProcessManyChartDataXMLFactory : IDomainObjectFactory<ChartData>
	{
		#region IDomainObjectFactory<ChartData> members

		/// <summary>
		/// Constructs a ChartData item from the specified <paramref name="reader"/>. The reader is
		/// a result from the ProcessManyChartDataXML stored procedure.
		/// </summary>
		/// <param name="reader">A IDataReader that is a result from the ProcessManyChartDataXML stored procedure.</param>
		/// <returns>A fully hydrated ChartData domain object.</returns>
		public ChartData Construct(IDataReader reader)
		{
// Each call builds a separate object, so objects made from different rows do not share state.
ChartData domainObject = new ChartData();
int ordinal;

            
            // GetOrdinal throws when the result lacks a column, so the procedure's result has to
            // include every column named below for Construct to succeed.
            ordinal = reader.GetOrdinal("ChartDataID");
            // A database null must be checked for first; calling GetInt64 on a null throws instead
            // of returning zero.
            if(!reader.IsDBNull(ordinal))
            {
                // ChartDataID needs a 64-bit integer column; another type causes an
                // InvalidCastException rather than a conversion.
                domainObject.ChartDataID = reader.GetInt64(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("ChartSetID");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.ChartSetID = reader.GetInt64(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("DataName");
            if(!reader.IsDBNull(ordinal))
            {
                // DataName is copied as stored; an empty string is assigned, while a null leaves
                // the property unassigned.
                domainObject.DataName = reader.GetString(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("Sequence");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.Sequence = reader.GetInt32(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("ReportedName");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.ReportedName = reader.GetString(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("ElementSymbol");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.ElementSymbol = reader.GetString(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("DigestCode");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.DigestCode = reader.GetString(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("SchemeID");
            if(!reader.IsDBNull(ordinal))
            {
                // SchemeID, UnitID, LocationID, DataInstance and Flags are all read with GetInt32,
                // so each must come back as a 32-bit integer.
                domainObject.SchemeID = reader.GetInt32(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("DiplayValueFormat");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.DiplayValueFormat = reader.GetString(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("UnitID");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.UnitID = reader.GetInt32(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("DisplayTransformValueFormat");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.DisplayTransformValueFormat = reader.GetString(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("DisplayPTValueFormat");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.DisplayPTValueFormat = reader.GetString(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("DisplayDeltaValueFormat");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.DisplayDeltaValueFormat = reader.GetString(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("DisplayEWMAValueFormat");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.DisplayEWMAValueFormat = reader.GetString(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("DataInstance");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.DataInstance = reader.GetInt32(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("TransformExpression");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.TransformExpression = reader.GetString(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("DivisionID");
            if(!reader.IsDBNull(ordinal))
            {
                // DivisionID alone needs a 16-bit column; if the result returned it as a wider
                // integer, GetInt16 would fail.
                domainObject.DivisionID = reader.GetInt16(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.LocationID = reader.GetInt32(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(ordinal))
            {
                // Active is assigned only when the value is not null, so a null is not turned into
                // false.
                domainObject.Active = reader.GetBoolean(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.Flags = reader.GetInt32(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(ordinal))
            {
                // CreatedOn is taken as the reader's DateTime, with no time-zone adjustment.
                domainObject.CreatedOn = reader.GetDateTime(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.CreatedBy = reader.GetString(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(ordinal))
            {
                domainObject.LastUpdatedBy = reader.GetString(ordinal);
            }
            
            
            // ActionRequired is read after all the columns the other ChartData readers share, and
            // only this reader reads it; it must still exist in the result even when every value
            // in it is null.
            ordinal = reader.GetOrdinal("ActionRequired");
            if(!reader.IsDBNull(ordinal))
            {
                // ActionRequired is read as text and copied as is; this method does not check it
                // against a set of allowed values.
                domainObject.ActionRequired = reader.GetString(ordinal);
            }
            
            // The object returned reflects only the non-null columns of the current row, and the
            // reader stays on that row.
            return domainObject;
		}

		#endregion
	}
}
