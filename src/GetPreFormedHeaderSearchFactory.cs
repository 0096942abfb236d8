/*
 * Turns the current row of a search result into a PreFormedHeader. Construct looks up each
 * expected column by name and skips columns that hold a database null. It copies the rest into the
 * matching property, using a getter of the column's expected type. The reader is only read, never
 * advanced, so whoever calls Construct owns the Read loop and the reader's lifetime, and gets one
 * new object per call.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Text;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implements IDomainObjectFactory for PreFormedHeader, so generic query code can hand it a
	/// reader and get a typed entity back; it keeps no state between calls.
	/// </summary>
	internal class GetPreFormedHeaderSearchFactory : IDomainObjectFactory<PreFormedHeader>
	{
		/// <summary>
		/// Builds a fresh object on every call. A property whose column is null stays as the new
		/// object holds it, so afterwards a null column and an unset property look the same. Every
		/// column name listed here must exist in the result set, because GetOrdinal is called
		/// before the null check for each one.
		/// </summary>
		public PreFormedHeader Construct(IDataReader reader)
		{
			PreFormedHeader objPreFormedHeader = new PreFormedHeader();
			// Ordinals are looked up on every call, once per column, rather than cached across
			// rows.
			int indexRCount = reader.GetOrdinal("RCount");
			// Typed getters such as GetInt32 do not accept a null column, so each read sits behind
			// this check.
			if (!reader.IsDBNull(indexRCount))
			{
			   objPreFormedHeader.RCount = reader.GetInt32(indexRCount);
			}
			int indexActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(indexActive))
			{
			   objPreFormedHeader.Active = reader.GetBoolean(indexActive);
			}
			int indexClientID = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(indexClientID))
			{
			   objPreFormedHeader.ClientID = reader.GetInt32(indexClientID);
			}
			int indexCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(indexCreatedBy))
			{
			   objPreFormedHeader.CreatedBy = reader.GetString(indexCreatedBy);
			}
			int indexCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(indexCreatedOn))
			{
			   objPreFormedHeader.CreatedOn = reader.GetDateTime(indexCreatedOn);
			}
			int indexCycleSize = reader.GetOrdinal("CycleSize");
			if (!reader.IsDBNull(indexCycleSize))
			{
			   objPreFormedHeader.CycleSize = reader.GetInt32(indexCycleSize);
			}
			int indexExtraBlankAt = reader.GetOrdinal("ExtraBlankAt");
			if (!reader.IsDBNull(indexExtraBlankAt))
			{
			   objPreFormedHeader.ExtraBlankAt = reader.GetInt32(indexExtraBlankAt);
			}
			int indexBlankAtZero = reader.GetOrdinal("BlankAtZero");
			if (!reader.IsDBNull(indexBlankAtZero))
			{
			   objPreFormedHeader.BlankAtZero = reader.GetBoolean(indexBlankAtZero);
			}
			int indexIsBlankFixed = reader.GetOrdinal("IsBlankFixed");
			if (!reader.IsDBNull(indexIsBlankFixed))
			{
			   objPreFormedHeader.IsBlankFixed = reader.GetBoolean(indexIsBlankFixed);
			}
			int indexFixedDuplicateAt = reader.GetOrdinal("FixedDuplicateAt");
			if (!reader.IsDBNull(indexFixedDuplicateAt))
			{
			   objPreFormedHeader.FixedDuplicateAt = reader.GetInt32(indexFixedDuplicateAt);
			}
			int indexFixedStandardAt = reader.GetOrdinal("FixedStandardAt");
			if (!reader.IsDBNull(indexFixedStandardAt))
			{
			   objPreFormedHeader.FixedStandardAt = reader.GetInt32(indexFixedStandardAt);
			}
			int indexIncrementBetween = reader.GetOrdinal("IncrementBetween");
			if (!reader.IsDBNull(indexIncrementBetween))
			{
			   objPreFormedHeader.IncrementBetween = reader.GetInt32(indexIncrementBetween);
			}
			int indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(indexLastUpdatedBy))
			{
			   objPreFormedHeader.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
			}
			int indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(indexLastUpdatedOn))
			{
			   objPreFormedHeader.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
			}
			int indexLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(indexLocationID))
			{
			   objPreFormedHeader.LocationID = reader.GetInt32(indexLocationID);
			}
			int indexNumberInRanges = reader.GetOrdinal("NumberInRanges");
			if (!reader.IsDBNull(indexNumberInRanges))
			{
			   objPreFormedHeader.NumberInRanges = reader.GetBoolean(indexNumberInRanges);
			}
			int indexPreFormedHeaderID = reader.GetOrdinal("PreFormedHeaderID");
			if (!reader.IsDBNull(indexPreFormedHeaderID))
			{
			   objPreFormedHeader.PreFormedHeaderID = reader.GetInt32(indexPreFormedHeaderID);
			}
			int indexRandomDuplicatePerCycle = reader.GetOrdinal("RandomDuplicatePerCycle");
			if (!reader.IsDBNull(indexRandomDuplicatePerCycle))
			{
			   objPreFormedHeader.RandomDuplicatePerCycle = reader.GetInt32(indexRandomDuplicatePerCycle);
			}
			int indexRandomSplitPerCycle = reader.GetOrdinal("RandomSplitPerCycle");
			if (!reader.IsDBNull(indexRandomSplitPerCycle))
			{
			   objPreFormedHeader.RandomSplitPerCycle = reader.GetInt32(indexRandomSplitPerCycle);
			}
			int indexRandomStandardPerCycle = reader.GetOrdinal("RandomStandardPerCycle");
			if (!reader.IsDBNull(indexRandomStandardPerCycle))
			{
			   objPreFormedHeader.RandomStandardPerCycle = reader.GetInt32(indexRandomStandardPerCycle);
			}
			int indexSchemeID = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(indexSchemeID))
			{
			   objPreFormedHeader.SchemeID = reader.GetInt32(indexSchemeID);
			}
			int indexPreFormedHeaderName = reader.GetOrdinal("PreFormedHeaderName");
			if (!reader.IsDBNull(indexPreFormedHeaderName))
			{
			   objPreFormedHeader.PreFormedHeaderName = reader.GetString(indexPreFormedHeaderName);
			}
			int indexFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(indexFlags))
			{
			   objPreFormedHeader.Flags = reader.GetInt32(indexFlags);
			}
                        int indexWorkTypeID = reader.GetOrdinal("WorkTypeID");
			if (!reader.IsDBNull(indexWorkTypeID))
			{
			   objPreFormedHeader.WorkTypeID = reader.GetInt32(indexWorkTypeID);
			}
			int indexCoalTypeID = reader.GetOrdinal("CoalTypeID");
			if (!reader.IsDBNull(indexCoalTypeID))
			{
			   objPreFormedHeader.CoalTypeID = reader.GetInt32(indexCoalTypeID);
			}
			int indexSiteID = reader.GetOrdinal("SiteID");
			if (!reader.IsDBNull(indexSiteID))
			{
			   objPreFormedHeader.SiteID = reader.GetInt32(indexSiteID);
			}
			int indexDivisionID = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(indexDivisionID))
			{
			   // DivisionID is read with GetInt16, matching the short type used for it in the
			   // search criteria and the Int16 parameters of the commands, so the column must be a
			   // 16-bit integer for this getter to match.
			   objPreFormedHeader.DivisionID = reader.GetInt16(indexDivisionID);
			}
			int indexProductID = reader.GetOrdinal("ProductID");
			if (!reader.IsDBNull(indexProductID))
			{
			   objPreFormedHeader.ProductID = reader.GetInt32(indexProductID);
			}
			int indexGradeID = reader.GetOrdinal("GradeID");
			if (!reader.IsDBNull(indexGradeID))
			{
			   objPreFormedHeader.GradeID = reader.GetInt32(indexGradeID);
			}
			int indexContractID = reader.GetOrdinal("ContractID");
			if (!reader.IsDBNull(indexContractID))
			{
			   objPreFormedHeader.ContractID = reader.GetInt32(indexContractID);
			}
			int indexType = reader.GetOrdinal("Type");
			if (!reader.IsDBNull(indexType))
			{
			   objPreFormedHeader.Type = reader.GetString(indexType);
			}
			// The column name and the property use a lower-case f in Preformed, while the local
			// uses PreFormed; keep the column string exactly as written when renaming.
			int indexPreFormedHeaderDesc = reader.GetOrdinal("PreformedHeaderDesc");
			if (!reader.IsDBNull(indexPreFormedHeaderDesc))
			{
			   objPreFormedHeader.PreformedHeaderDesc = reader.GetString(indexPreFormedHeaderDesc);
			}
			int indexMethodName = reader.GetOrdinal("MethodName");
			if (!reader.IsDBNull(indexMethodName))
			{
			   objPreFormedHeader.MethodName = reader.GetString(indexMethodName);
			}
			// From here on the braces are dropped, and one local, indexFleetID, holds the ordinal
			// of FleetID, then AssetID, AssetName and FleetName in turn. Each lookup overwrites it
			// before use, so each GetOrdinal must stay directly above its own check and read.
			int indexFleetID = reader.GetOrdinal("FleetID");
			if (!reader.IsDBNull(indexFleetID))
				objPreFormedHeader.FleetID = reader.GetInt32(indexFleetID);
			indexFleetID = reader.GetOrdinal("AssetID");
			if (!reader.IsDBNull(indexFleetID))
				objPreFormedHeader.AssetID = reader.GetInt32(indexFleetID);
			indexFleetID = reader.GetOrdinal("AssetName");
			if (!reader.IsDBNull(indexFleetID))
				objPreFormedHeader.AssetName = reader.GetString(indexFleetID);
			indexFleetID = reader.GetOrdinal("FleetName");
			if (!reader.IsDBNull(indexFleetID))
				objPreFormedHeader.FleetName = reader.GetString(indexFleetID);
			// The object is returned even when every column was null; it then carries only the
			// defaults it was created with.
			return objPreFormedHeader;
		}
	}
}
