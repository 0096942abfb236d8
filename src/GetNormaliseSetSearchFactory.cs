/*
 * Builds a NormaliseSet from the current row of the NormaliseSet search result, copying each
 * non-null column onto the property of the same name. Besides the entity columns it reads RCount,
 * so every row of that result set must carry that column. Construct does not advance the reader.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetNormaliseSetSearchFactory : IDomainObjectFactory<NormaliseSet>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// Columns are found by name, so their order is free. A missing column throws
		/// IndexOutOfRangeException from GetOrdinal, and a type mismatch throws
		/// InvalidCastException from the typed getter.
		/// </summary>
		public NormaliseSet Construct(IDataReader reader)
		{
			NormaliseSet normaliseSet = new NormaliseSet();
			int ordinal;

			ordinal = reader.GetOrdinal("RCount");
			// NULL columns are skipped, so the property keeps the value the new object started
			// with.
			if (!reader.IsDBNull(ordinal))
			{
				normaliseSet.RCount = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinal))
			{
				normaliseSet.Active = reader.GetBoolean(ordinal);
			}

			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				normaliseSet.CreatedBy = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				normaliseSet.CreatedOn = reader.GetDateTime(ordinal);
			}

			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
			{
				normaliseSet.Flags = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("HignLimit");
			if (!reader.IsDBNull(ordinal))
			{
				// HignLimit, LowLimit and MaxFactor are read with GetDecimal, so their columns
				// must be of a decimal type. Another numeric type, such as float, throws
				// InvalidCastException.
				normaliseSet.HignLimit = reader.GetDecimal(ordinal);
			}

			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				normaliseSet.LastUpdatedBy = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				normaliseSet.LastUpdatedOn = reader.GetDateTime(ordinal);
			}

			ordinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinal))
			{
				normaliseSet.LocationID = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("LowLimit");
			if (!reader.IsDBNull(ordinal))
			{
				normaliseSet.LowLimit = reader.GetDecimal(ordinal);
			}

			ordinal = reader.GetOrdinal("MaxFactor");
			if (!reader.IsDBNull(ordinal))
			{
				normaliseSet.MaxFactor = reader.GetDecimal(ordinal);
			}

			ordinal = reader.GetOrdinal("NormaliseSetID");
			if (!reader.IsDBNull(ordinal))
			{
				normaliseSet.NormaliseSetID = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("NormaliseSetName");
			if (!reader.IsDBNull(ordinal))
			{
				normaliseSet.NormaliseSetName = reader.GetString(ordinal);
			}

			return normaliseSet;
		}

		#endregion
	}
}
