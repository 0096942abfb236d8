/*
 * Builds one PreFormedHeader from the reader's current row for the lookup by a single header ID.
 * It reads the same 34 columns with the same getters as GetAllFromPreFormedHeaderFactory, so a
 * column added to or changed in the header must be changed in both. Like that factory, Construct
 * never advances the reader, and it never fails on NULL: NULL columns are skipped.
 */
#region References

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and stateless. The repository can create a fresh instance per call or share one, and
    /// the result is the same either way.
    /// </summary>
    internal sealed class GetPreFormedHeaderByPreFormedHeaderIDFactory : IDomainObjectFactory<PreFormedHeader>
    {

        /// <summary>
        /// Reads only the current row. If the reader is not positioned on a row when this runs, the
        /// first getter call fails.
        /// </summary>
        public PreFormedHeader Construct(IDataReader reader)
        {
            PreFormedHeader preFormedHeader = new PreFormedHeader();

            // The pattern for each column is ordinal by name, a DBNull guard, then a typed getter.
            // A column whose stored type differs from the getter's type makes that getter fail and
            // stops construction.
            int ordActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordActive))
            {
                preFormedHeader.Active = reader.GetBoolean(ordActive);
            }


            int ordClientID = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordClientID))
            {
                preFormedHeader.ClientID = reader.GetInt32(ordClientID);
            }

            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
            {
                // String columns are copied as they are. An empty string stays empty and is not
                // turned into null.
                preFormedHeader.CreatedBy = reader.GetString(ordCreatedBy);
            }

            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
            {
                preFormedHeader.CreatedOn = reader.GetDateTime(ordCreatedOn);
            }

            int ordCycleSize = reader.GetOrdinal("CycleSize");
            if (!reader.IsDBNull(ordCycleSize))
            {
                preFormedHeader.CycleSize = reader.GetInt32(ordCycleSize);
            }

            int ordExtraBlankAt = reader.GetOrdinal("ExtraBlankAt");
            if (!reader.IsDBNull(ordExtraBlankAt))
            {
                preFormedHeader.ExtraBlankAt = reader.GetInt32(ordExtraBlankAt);
            }

            int ordBlankAtZero = reader.GetOrdinal("BlankAtZero");
            if (!reader.IsDBNull(ordBlankAtZero))
            {
                preFormedHeader.BlankAtZero = reader.GetBoolean(ordBlankAtZero);
            }

            int ordIsBlankFixed = reader.GetOrdinal("IsBlankFixed");
            if (!reader.IsDBNull(ordIsBlankFixed))
            {
                preFormedHeader.IsBlankFixed = reader.GetBoolean(ordIsBlankFixed);
            }

            int ordFixedDuplicateAt = reader.GetOrdinal("FixedDuplicateAt");
            if (!reader.IsDBNull(ordFixedDuplicateAt))
            {
                preFormedHeader.FixedDuplicateAt = reader.GetInt32(ordFixedDuplicateAt);
            }

            int ordFixedStandardAt = reader.GetOrdinal("FixedStandardAt");
            if (!reader.IsDBNull(ordFixedStandardAt))
            {
                preFormedHeader.FixedStandardAt = reader.GetInt32(ordFixedStandardAt);
            }

            int ordIncrementBetween = reader.GetOrdinal("IncrementBetween");
            if (!reader.IsDBNull(ordIncrementBetween))
            {
                preFormedHeader.IncrementBetween = reader.GetInt32(ordIncrementBetween);
            }

            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
            {
                preFormedHeader.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }

            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
            {
                preFormedHeader.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
            }

            int ordLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordLocationID))
            {
                preFormedHeader.LocationID = reader.GetInt32(ordLocationID);
            }
            int ordNumberInRanges = reader.GetOrdinal("NumberInRanges");
            if (!reader.IsDBNull(ordNumberInRanges))
            {
                preFormedHeader.NumberInRanges = reader.GetBoolean(ordNumberInRanges);
            }

            int ordPreFormedHeaderID = reader.GetOrdinal("PreFormedHeaderID");
            if (!reader.IsDBNull(ordPreFormedHeaderID))
            {
                // Even the key column is null-checked. A NULL key does not throw; it leaves
                // PreFormedHeaderID at its constructor value.
                preFormedHeader.PreFormedHeaderID = reader.GetInt32(ordPreFormedHeaderID);
            }


            int ordRandomDuplicatePerCycle = reader.GetOrdinal("RandomDuplicatePerCycle");
            if (!reader.IsDBNull(ordRandomDuplicatePerCycle))
            {
                preFormedHeader.RandomDuplicatePerCycle = reader.GetInt32(ordRandomDuplicatePerCycle);
            }

            int ordRandomSplitPerCycle = reader.GetOrdinal("RandomSplitPerCycle");
            if (!reader.IsDBNull(ordRandomSplitPerCycle))
            {
                preFormedHeader.RandomSplitPerCycle = reader.GetInt32(ordRandomSplitPerCycle);
            }

            int ordRandomStandardPerCycle = reader.GetOrdinal("RandomStandardPerCycle");
            if (!reader.IsDBNull(ordRandomStandardPerCycle))
            {
                preFormedHeader.RandomStandardPerCycle = reader.GetInt32(ordRandomStandardPerCycle);
            }

            int ordSchemeID = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(ordSchemeID))
            {
                preFormedHeader.SchemeID = reader.GetInt32(ordSchemeID);
            }



            int ordPreFormedHeaderName = reader.GetOrdinal("PreFormedHeaderName");
            if (!reader.IsDBNull(ordPreFormedHeaderName))
            {
                preFormedHeader.PreFormedHeaderName = reader.GetString(ordPreFormedHeaderName);
            }


            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
                preFormedHeader.Flags = reader.GetInt32(ordFlags);
            }

            int ordWorkTypeID = reader.GetOrdinal("WorkTypeID");
            if (!reader.IsDBNull(ordWorkTypeID))
            {
                preFormedHeader.WorkTypeID = reader.GetInt32(ordWorkTypeID);
            }
            int ordCoalTypeID = reader.GetOrdinal("CoalTypeID");
            if (!reader.IsDBNull(ordCoalTypeID))
            {
                preFormedHeader.CoalTypeID = reader.GetInt32(ordCoalTypeID);
            }

            int ordSiteID = reader.GetOrdinal("SiteID");
            if (!reader.IsDBNull(ordSiteID))
            {
                preFormedHeader.SiteID = reader.GetInt32(ordSiteID);
            }
            int ordDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordDivisionID))
            {
                // GetInt16 here means the DivisionID column must be a 16-bit integer, unlike the
                // other ID columns, which are read as Int32.
                preFormedHeader.DivisionID = reader.GetInt16(ordDivisionID);
            }
            int ordProductID = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(ordProductID))
            {
                preFormedHeader.ProductID = reader.GetInt32(ordProductID);
            }

            int ordGradeID = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(ordGradeID))
            {
                preFormedHeader.GradeID = reader.GetInt32(ordGradeID);
            }

            int ordContractID = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(ordContractID))
            {
                preFormedHeader.ContractID = reader.GetInt32(ordContractID);
            }

            int ordType = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(ordType))
            {
                preFormedHeader.Type = reader.GetString(ordType);
            }
            int ordPreformedHeaderDesc = reader.GetOrdinal("PreformedHeaderDesc");
            // The column and property are both spelled PreformedHeaderDesc, with a lower-case f,
            // unlike PreFormedHeaderName. Keep that spelling when editing either side.
            if (!reader.IsDBNull(ordPreformedHeaderDesc))
            {
                preFormedHeader.PreformedHeaderDesc = reader.GetString(ordPreformedHeaderDesc);
            }


            int ordMethodName = reader.GetOrdinal("MethodName");
            if (!reader.IsDBNull(ordMethodName))
            {
                preFormedHeader.MethodName = reader.GetString(ordMethodName);
            }

            int ordFleetID = reader.GetOrdinal("FleetID");
            if (!reader.IsDBNull(ordFleetID))
            {
                preFormedHeader.FleetID = reader.GetInt32(ordFleetID);
            }


            // The ordFleetID variable now holds the AssetID ordinal, so it no longer points at
            // FleetID.
            ordFleetID = reader.GetOrdinal("AssetID");
            if (!reader.IsDBNull(ordFleetID))
            {
                preFormedHeader.AssetID = reader.GetInt32(ordFleetID);
            }
            // The header is returned whether or not any column had a value.
            return preFormedHeader;

        } //end of Construct()

    } //end of class GetPreFormedHeaderByPreFormedHeaderIDFactory
}
