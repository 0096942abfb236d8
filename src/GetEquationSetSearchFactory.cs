/*
 * Builds one EquationSet from the current row of a data reader. Each listed column is copied into
 * the property of the same name, with RCount read alongside the entity columns.
 */
using System;
using System.Data;
using System.Text;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides functionality to create 
	/// instances of <see cref="EquationSet">EquationSets</see> 
	/// from datareaders returned by an SP
	/// </summary>
	public class GetEquationSetSearchFactory : IDomainObjectFactory<EquationSet>
	{
		/// <summary>
		/// Reads only the row the reader is positioned on; advancing the reader between rows is
		/// left to the caller. Every column named here must be in the result set, because
		/// GetOrdinal throws IndexOutOfRangeException for a missing name, even when the value would
		/// be null.
		/// </summary>
		public EquationSet Construct(IDataReader reader)
		{
			EquationSet equationSet = new EquationSet();

			// A DBNull column is skipped, so that property keeps the value the new EquationSet was
			// constructed with.
			if(!reader.IsDBNull(reader.GetOrdinal("RCount")))
				equationSet.RCount = reader.GetInt32(reader.GetOrdinal("RCount"));
			if(!reader.IsDBNull(reader.GetOrdinal("Active")))
				equationSet.Active = reader.GetBoolean(reader.GetOrdinal("Active"));
			if(!reader.IsDBNull(reader.GetOrdinal("CreatedBy")))
				equationSet.CreatedBy = reader.GetString(reader.GetOrdinal("CreatedBy"));
			if(!reader.IsDBNull(reader.GetOrdinal("CreatedOn")))
				equationSet.CreatedOn = reader.GetDateTime(reader.GetOrdinal("CreatedOn"));
			if(!reader.IsDBNull(reader.GetOrdinal("EquationDescription")))
				equationSet.EquationDescription = reader.GetString(reader.GetOrdinal("EquationDescription"));
			if(!reader.IsDBNull(reader.GetOrdinal("EquationSetID")))
				equationSet.EquationSetID = reader.GetInt32(reader.GetOrdinal("EquationSetID"));
			if(!reader.IsDBNull(reader.GetOrdinal("EquationSetName")))
				equationSet.EquationSetName = reader.GetString(reader.GetOrdinal("EquationSetName"));
			if(!reader.IsDBNull(reader.GetOrdinal("Flags")))
				equationSet.Flags = reader.GetInt32(reader.GetOrdinal("Flags"));
			if(!reader.IsDBNull(reader.GetOrdinal("LastUpdatedBy")))
				equationSet.LastUpdatedBy = reader.GetString(reader.GetOrdinal("LastUpdatedBy"));
			if(!reader.IsDBNull(reader.GetOrdinal("LastUpdatedOn")))
				equationSet.LastUpdatedOn = reader.GetDateTime(reader.GetOrdinal("LastUpdatedOn"));
			if(!reader.IsDBNull(reader.GetOrdinal("LocationID")))
				equationSet.LocationID = reader.GetInt32(reader.GetOrdinal("LocationID"));
			// InstrumentID is read last, but column order in the result set does not matter, since
			// each value is found by name.
			if(!reader.IsDBNull(reader.GetOrdinal("InstrumentID")))
				equationSet.InstrumentID = reader.GetInt32(reader.GetOrdinal("InstrumentID"));

			return equationSet;
		}
	}
}
