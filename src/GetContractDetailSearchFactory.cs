/*
 * Builds one ContractDetail from the current row of a search result. Each of twenty-one columns,
 * RCount plus the detail's own fields, is located by name, skipped when NULL, and read with a
 * getter matching the property's type. A NULL column leaves its property as the fresh entity set
 * it, and a missing column makes GetOrdinal throw.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // There are NO DB-specific (e.g. MS SQL Server ...) calls in this class!!!

    internal class GetContractDetailSearchFactory
        : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.ContractDetail>
    {
        /// <summary>
        /// The reader must be positioned on a row already; the row is read in place and the reader
        /// is not advanced.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.ContractDetail Construct(System.Data.IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.ContractDetail contractDetail = new BraveNor.LIMS.DAL.BusinessEntities.ContractDetail();
            
            // RCount is read from every row like any other column, so the search result must
            // include it.
            int rOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rOrdinal))
            {
                // The IsDBNull check before every typed getter is needed because those getters
                // throw on SQL NULL.
                contractDetail.RCount = reader.GetInt32(rOrdinal);
            }
            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
            {
                // Active is read with GetBoolean, so the column must be a bit type; any other type
                // makes the getter throw.
                contractDetail.Active = reader.GetBoolean(activeOrdinal);
            }
            int contractDetailIDOrdinal = reader.GetOrdinal("ContractDetailID");
            if (!reader.IsDBNull(contractDetailIDOrdinal))
            {
                contractDetail.ContractDetailID = reader.GetInt32(contractDetailIDOrdinal);
            }
            int contractIDOrdinal = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(contractIDOrdinal))
            {
                contractDetail.ContractID = reader.GetInt32(contractIDOrdinal);
            }
            int costAmountOrdinal = reader.GetOrdinal("CostAmount");
            if (!reader.IsDBNull(costAmountOrdinal))
            {
                // CostAmount is read with GetDecimal, so the column must be decimal or money.
                contractDetail.CostAmount = reader.GetDecimal(costAmountOrdinal);
            }
            int costCodeOrdinal = reader.GetOrdinal("CostCode");
            if (!reader.IsDBNull(costCodeOrdinal))
            {
                // CostCode and CostDesc are read as strings.
                contractDetail.CostCode = reader.GetString(costCodeOrdinal);
            }
            int costDescOrdinal = reader.GetOrdinal("CostDesc");
            if (!reader.IsDBNull(costDescOrdinal))
            {
                contractDetail.CostDesc = reader.GetString(costDescOrdinal);
            }
            int costItemCategoryIDOrdinal = reader.GetOrdinal("CostItemCategoryID");
            if (!reader.IsDBNull(costItemCategoryIDOrdinal))
            {
                // CostItemCategoryID and CostItemUnitID are Int32 columns.
                contractDetail.CostItemCategoryID = reader.GetInt32(costItemCategoryIDOrdinal);
            }
            int costItemUnitIDOrdinal = reader.GetOrdinal("CostItemUnitID");
            if (!reader.IsDBNull(costItemUnitIDOrdinal))
            {
                contractDetail.CostItemUnitID = reader.GetInt32(costItemUnitIDOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                // The audit pairs CreatedBy/CreatedOn and LastUpdatedBy/LastUpdatedOn are read as
                // string and DateTime respectively.
                contractDetail.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                contractDetail.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                contractDetail.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                contractDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            int objectKeyOrdinal = reader.GetOrdinal("ObjectKey");
            if (!reader.IsDBNull(objectKeyOrdinal))
            {
                // ObjectKey, ObjectType and ObjectVal are all read with GetString, whatever their
                // contents.
                contractDetail.ObjectKey = reader.GetString(objectKeyOrdinal);
            }
            int objectTypeOrdinal = reader.GetOrdinal("ObjectType");
            if (!reader.IsDBNull(objectTypeOrdinal))
            {
                contractDetail.ObjectType = reader.GetString(objectTypeOrdinal);
            }
            int objectValOrdinal = reader.GetOrdinal("ObjectVal");
            if (!reader.IsDBNull(objectValOrdinal))
            {
                contractDetail.ObjectVal = reader.GetString(objectValOrdinal);
            }
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                // Flags is read as a single Int32.
                contractDetail.Flags = reader.GetInt32(flagsOrdinal);
            }
            int costItemIDOrdinal = reader.GetOrdinal("CostItemID");
            if (!reader.IsDBNull(costItemIDOrdinal))
            {
                // CostItemID is read as Int32.
                contractDetail.CostItemID = reader.GetInt32(costItemIDOrdinal);
            }
            int discountOrdinal = reader.GetOrdinal("Discount");
            if (!reader.IsDBNull(discountOrdinal))
            {
                // Discount is read with GetDecimal, and DiscountType separately as a string.
                contractDetail.Discount = reader.GetDecimal(discountOrdinal);
            }
            int discountTypeOrdinal = reader.GetOrdinal("DiscountType");
            if (!reader.IsDBNull(discountTypeOrdinal))
            {
                contractDetail.DiscountType = reader.GetString(discountTypeOrdinal);
            }
            int flexItemNumberOrdinal = reader.GetOrdinal("FlexItemNumber");
            if (!reader.IsDBNull(flexItemNumberOrdinal))
            {
                // FlexItemNumber is read as a string, not as a number.
                contractDetail.FlexItemNumber = reader.GetString(flexItemNumberOrdinal);
            }
            // The entity is returned with only the non-NULL columns applied.
            return contractDetail;
        }
    }
}
