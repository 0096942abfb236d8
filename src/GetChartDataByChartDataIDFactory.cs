/*
 * Turns the current row of a GetChartDataByChartDataID result into a new ChartData object.
 * Construct looks up each expected column by name, skips it when the value is a database null, and
 * otherwise copies it into the matching ChartData property through a getter of one fixed type. It
 * never calls Read, so the caller must already have moved the reader onto the row to convert. It
 * keeps no state between calls and builds a separate object each time.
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
	/// Implements the IDomainObjectFactory interface for the GetChartDataByChartDataID stored procedure.
	/// This class provides the functionality to construct domain objects from a database data reader.
	/// </summary>
    sealed class GetChartDataByChartDataIDFactory : IDomainObjectFactory<ChartData>
	{
		#region IDomainObjectFactory<ChartData> members

		/// <summary>
		/// Constructs a ChartData item from the specified <paramref name="reader"/>. The reader is
		/// a result from the GetChartDataByChartDataID stored procedure.
		/// </summary>
		/// <param name="reader">A IDataReader that is a result from the GetChartDataByChartDataID stored procedure.</param>
		/// <returns>A fully hydrated ChartData domain object.</returns>
		public ChartData Construct(IDataReader reader)
		{
// A property whose column is null is never assigned, so it keeps whatever value ChartData gives it
// when constructed; callers cannot tell such a property from one that was never loaded.
ChartData domainObject = new ChartData();
// One ordinal variable serves every column, and each block overwrites it before its null check and
// read use it.
int ordinal;

            
            // Looking columns up by name means their order in the result set does not matter, but
            // a column missing from the result makes GetOrdinal throw, so no object is returned at
            // all.
            ordinal = reader.GetOrdinal("ChartDataID");
            // The null check must come before the read, because typed getters such as GetInt64
            // throw on a database null instead of returning a default.
            if(!reader.IsDBNull(ordinal))
            {
                // GetInt64 expects a 64-bit integer column; the reader does not widen or convert
                // other types, so a column of another type fails with an InvalidCastException.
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
                // An empty string in the column is copied as an empty string, while a database
                // null leaves DataName unassigned, so the two cases stay distinct.
                domainObject.DataName = reader.GetString(ordinal);
            }
            
            
            ordinal = reader.GetOrdinal("Sequence");
            if(!reader.IsDBNull(ordinal))
            {
                // Sequence is read as a 32-bit integer, unlike the two 64-bit ID columns above;
                // each getter has to match its column's type.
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
                // DataInstance uses the same skip-on-null pattern, so a null here leaves the
                // property at its constructed value rather than zero being written explicitly.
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
                // DivisionID is the only column read with GetInt16, so the result must return it
                // as a 16-bit integer; GetChartDataSearchIdentity carries it as Int16 too.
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
                // Active is copied only when the column holds a boolean value; a null leaves it
                // unassigned rather than being set to false.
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
                // CreatedOn is copied as the DateTime the reader returns, with no time-zone change
                // applied here.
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
            
            // The reader is left open and on the same row, so advancing it and disposing of it
            // remain the caller's job.
            return domainObject;
		}

		#endregion
	}
}
