/*
 * Maps one row returned by the lookup-by-key procedure to an EquationSet, reading the same eleven
 * columns by name as GetAllFromEquationSetFactory. Each column that holds NULL is skipped, so the
 * matching property keeps the value a new EquationSet starts with. A column absent from the result
 * makes GetOrdinal throw IndexOutOfRangeException, so the procedure must return every name read
 * here.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetEquationSetByEquationSetIDFactory : IDomainObjectFactory<EquationSet>
	{
		#region Construct business entity from database

		public EquationSet Construct(IDataReader reader)
		{
			EquationSet equationSet = new EquationSet();
			// Looking columns up by name keeps this mapping independent of column order.
			int ordinalValue = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinalValue))
			{
				equationSet.Active = new bool?(reader.GetBoolean(ordinalValue));
			}
			ordinalValue = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinalValue))
			{
				equationSet.CreatedBy = reader.GetString(ordinalValue);
			}
			ordinalValue = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinalValue))
			{
				equationSet.CreatedOn = new DateTime?(reader.GetDateTime(ordinalValue));
			}
			ordinalValue = reader.GetOrdinal("EquationDescription");
			if (!reader.IsDBNull(ordinalValue))
			{
				equationSet.EquationDescription = reader.GetString(ordinalValue);
			}
			ordinalValue = reader.GetOrdinal("EquationSetID");
			if (!reader.IsDBNull(ordinalValue))
			{
				equationSet.EquationSetID = reader.GetInt32(ordinalValue);
			}
			ordinalValue = reader.GetOrdinal("EquationSetName");
			if (!reader.IsDBNull(ordinalValue))
			{
				equationSet.EquationSetName = reader.GetString(ordinalValue);
			}
			ordinalValue = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinalValue))
			{
				equationSet.Flags = new int?(reader.GetInt32(ordinalValue));
			}
			ordinalValue = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinalValue))
			{
				equationSet.LastUpdatedBy = reader.GetString(ordinalValue);
			}
			ordinalValue = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinalValue))
			{
				equationSet.LastUpdatedOn = new DateTime?(reader.GetDateTime(ordinalValue));
			}
			ordinalValue = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinalValue))
			{
				equationSet.LocationID = reader.GetInt32(ordinalValue);
			}
			ordinalValue = reader.GetOrdinal("InstrumentID");
			if (!reader.IsDBNull(ordinalValue))
			{
				equationSet.InstrumentID = reader.GetInt32(ordinalValue);
			}
			return equationSet;
		}

		#endregion
	}
}
