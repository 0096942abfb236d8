/*
 * Turns the current row of a GetAllFromContractDetail result into a new ContractDetail. Each
 * column is found by name and copied into the property of the same name only when it is not NULL.
 * A NULL column therefore leaves the property at whatever the fresh ContractDetail holds. The
 * reader must already be on a row; Construct reads that row and does not move the reader.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromContractDetailFactory : IDomainObjectFactory<ContractDetail>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// Columns are looked up by name, so their order in the result set does not matter. All
		/// twenty names must be present, though, because GetOrdinal throws IndexOutOfRangeException
		/// for a missing column.
		/// </summary>
		public ContractDetail Construct(IDataReader reader)
		{
			ContractDetail contractDetail = new ContractDetail();
			// ordinal is reused for every column, and each lookup overwrites it before it is read.
			int ordinal;

			ordinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.Active = reader.GetBoolean(ordinal);
			}
			ordinal = reader.GetOrdinal("ContractDetailID");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.ContractDetailID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("ContractID");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.ContractID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("CostAmount");
			if (!reader.IsDBNull(ordinal))
			{
				// The typed getters expect the column's own type; for example, CostAmount must
				// come back as a decimal column for GetDecimal.
				contractDetail.CostAmount = reader.GetDecimal(ordinal);
			}
			ordinal = reader.GetOrdinal("CostCode");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.CostCode = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CostDesc");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.CostDesc = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CostItemCategoryID");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.CostItemCategoryID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("CostItemUnitID");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.CostItemUnitID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.CreatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.CreatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.LastUpdatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("ObjectKey");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.ObjectKey = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("ObjectType");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.ObjectType = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("ObjectVal");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.ObjectVal = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
			{
				// Flags, CostItemID and Discount are nullable properties, as the HasValue checks
				// in the insert factory show, so a NULL column leaves them without a value.
				contractDetail.Flags = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("CostItemID");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.CostItemID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("Discount");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.Discount = reader.GetDecimal(ordinal);
			}
			ordinal = reader.GetOrdinal("DiscountType");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.DiscountType = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("FlexItemNumber");
			if (!reader.IsDBNull(ordinal))
			{
				contractDetail.FlexItemNumber = reader.GetString(ordinal);
			}
			return contractDetail;
		}

		#endregion
	}
}
