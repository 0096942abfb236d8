/*
 * Turns one row of an equation set result into an EquationSet entity, reading each column by name.
 * A column holding NULL is skipped, leaving that property at whatever a new EquationSet holds. A
 * column missing from the result makes GetOrdinal throw. It reads the same eleven columns as
 * GetEquationSetByEquationSetIDFactory.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromEquationSetFactory : IDomainObjectFactory<EquationSet>
	{

		#region Constructors

		public GetAllFromEquationSetFactory()
		{
		}

		#endregion

		#region Construct business entity from database

		public EquationSet Construct(IDataReader reader)
		{
			EquationSet equationSet = new EquationSet();
			// Ordinals are looked up on each call, so only the column names matter, not their
			// order in the result.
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
				// A NULL in EquationSetID, or later in LocationID, leaves the property at the
				// value a new EquationSet starts with.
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
