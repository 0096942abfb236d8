/*
 * Builds one Caveat from the current row of a data reader, reading the same sixteen columns with
 * the same types as GetAllFromCaveatFactory. The repository uses it for both the single-ID lookup
 * and the ID-list lookup, so a column change in either procedure's result set has to be kept in
 * step with this mapping.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCaveatByCaveatIDFactory : IDomainObjectFactory<Caveat>
	{
		public Caveat Construct(IDataReader reader)
		{
			// Starts from a new Caveat, so every column found to be DBNull leaves the matching
			// property at its initial value rather than a value from an earlier row.
			Caveat domainObject = new Caveat();

			// Each ordinal is looked up by name, so column order in the result set does not
			// matter, but a missing column throws IndexOutOfRangeException.
			int caveatIDOrdinal = reader.GetOrdinal("CaveatID");
			if (!reader.IsDBNull(caveatIDOrdinal))
			{
				domainObject.CaveatID = reader.GetInt32(caveatIDOrdinal);
			}

			int caveatCodeOrdinal = reader.GetOrdinal("CaveatCode");
			if (!reader.IsDBNull(caveatCodeOrdinal))
			{
				domainObject.CaveatCode = reader.GetString(caveatCodeOrdinal);
			}

			int caveatDescriptionOrdinal = reader.GetOrdinal("CaveatDescription");
			if (!reader.IsDBNull(caveatDescriptionOrdinal))
			{
				domainObject.CaveatDescription = reader.GetString(caveatDescriptionOrdinal);
			}

			int caveatTextOrdinal = reader.GetOrdinal("CaveatText");
			if (!reader.IsDBNull(caveatTextOrdinal))
			{
				domainObject.CaveatText = reader.GetString(caveatTextOrdinal);
			}

			int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDOrdinal))
			{
				// DivisionID and Sequence use GetInt16 and LocationID and Flags use GetInt32, the
				// types the insert and update commands send.
				domainObject.DivisionID = reader.GetInt16(divisionIDOrdinal);
			}

			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{
				domainObject.LocationID = reader.GetInt32(locationIDOrdinal);
			}

			int caveatTypeOrdinal = reader.GetOrdinal("CaveatType");
			if (!reader.IsDBNull(caveatTypeOrdinal))
			{
				domainObject.CaveatType = reader.GetString(caveatTypeOrdinal);
			}

			int caveatSubTypeOrdinal = reader.GetOrdinal("CaveatSubType");
			if (!reader.IsDBNull(caveatSubTypeOrdinal))
			{
				domainObject.CaveatSubType = reader.GetString(caveatSubTypeOrdinal);
			}

			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{
				// A DBNull in Active leaves the nullable property without a value, which the
				// insert and update factories then send as a parameter with no value.
				domainObject.Active = reader.GetBoolean(activeOrdinal);
			}

			int sequenceOrdinal = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(sequenceOrdinal))
			{
				domainObject.Sequence = reader.GetInt16(sequenceOrdinal);
			}

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
				domainObject.Flags = reader.GetInt32(flagsOrdinal);
			}

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				domainObject.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				domainObject.CreatedBy = reader.GetString(createdByOrdinal);
			}

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				domainObject.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			int jsonDataOrdinal = reader.GetOrdinal("JSONData");
			if (!reader.IsDBNull(jsonDataOrdinal))
			{
				domainObject.JSONData = reader.GetString(jsonDataOrdinal);
			}

			return domainObject;
		}
	}
}
