/*
 * Turns the current row of a GetAllFromProductGrade result into a ProductGrade. Construct neither
 * advances nor closes the reader, so the caller positions it on a row and calls Construct once per
 * row. Each column is resolved by name and copied only when it is not NULL. A NULL leaves its
 * property at the value a new ProductGrade starts with, so callers cannot tell a NULL column from
 * one that held that starting value.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromProductGradeFactory : IDomainObjectFactory<ProductGrade>
    {
        public ProductGrade Construct(IDataReader reader)
        {
			ProductGrade productGrade = new ProductGrade();
            // GetOrdinal resolves columns by name, so their order in the result set does not
            // matter, but a column that is missing makes it throw rather than being skipped.
            int ordProductGradeID = reader.GetOrdinal("ProductGradeID");
			if (!reader.IsDBNull(ordProductGradeID))
			{
			    productGrade.ProductGradeID = reader.GetInt32(ordProductGradeID);
			}
            int ordDivisionID = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(ordDivisionID))
			{
			    // DivisionID, and OrderNo further down, are read with GetInt16 while the other ids
			    // use GetInt32, so each column's database type has to match the getter chosen
			    // here.
			    productGrade.DivisionID = reader.GetInt16(ordDivisionID);
			}
            int ordProductID = reader.GetOrdinal("ProductID");
			if (!reader.IsDBNull(ordProductID))
			{
			    productGrade.ProductID = reader.GetInt32(ordProductID);
			}
            int ordGradeID = reader.GetOrdinal("GradeID");
			if (!reader.IsDBNull(ordGradeID))
			{
			    productGrade.GradeID = reader.GetInt32(ordGradeID);
			}
            int ordOrderNo = reader.GetOrdinal("OrderNo");
			if (!reader.IsDBNull(ordOrderNo))
			{
			    productGrade.OrderNo = reader.GetInt16(ordOrderNo);
			}
            int ordUNNumber = reader.GetOrdinal("UNNumber");
			if (!reader.IsDBNull(ordUNNumber))
			{
			    productGrade.UNNumber = reader.GetString(ordUNNumber);
			}
            int ordActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordActive))
			{
			    productGrade.Active = reader.GetBoolean(ordActive);
			}
            int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
			{
			    productGrade.Flags = reader.GetInt32(ordFlags);
			}
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
			{
			    // CreatedOn and LastUpdatedOn are copied as the DateTime the reader returns, with
			    // no time zone conversion here.
			    productGrade.CreatedOn = reader.GetDateTime(ordCreatedOn);
			}
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
			{
				productGrade.CreatedBy = reader.GetString(ordCreatedBy);
			}
            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn))
			{
			    productGrade.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			}
            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
			{
				productGrade.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			}
            int ordPackingGroup = reader.GetOrdinal("PackingGroup");
			if (!reader.IsDBNull(ordPackingGroup))
			{
				productGrade.PackingGroup = reader.GetString(ordPackingGroup);
			}
            int ordProductClass = reader.GetOrdinal("ProductClass");
			if (!reader.IsDBNull(ordProductClass))
			{
				productGrade.ProductClass = reader.GetString(ordProductClass);
			}
            return productGrade;
		}
    }
}
