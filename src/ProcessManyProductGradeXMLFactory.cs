/*
 * Reads the rows returned by ProcessManyProductGradeXML into ProductGrade objects, one call per
 * row. Besides the usual grade columns, each row must carry an ActionRequired text column, which
 * is copied as the procedure reports it. The reader must already be on a row and is not moved.
 * Every column is resolved by name and skipped when NULL, which leaves the new object's initial
 * value.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyProductGradeXMLFactory : IDomainObjectFactory<ProductGrade>
    {
        public ProductGrade Construct(IDataReader reader)
        {
			ProductGrade productGrade = new ProductGrade();
            // Because columns are looked up by name, the procedure may return them in any order,
            // but all fifteen names read here must be present or GetOrdinal throws.
            int ordProductGradeID = reader.GetOrdinal("ProductGradeID");
			if (!reader.IsDBNull(ordProductGradeID))
			{
			    productGrade.ProductGradeID = reader.GetInt32(ordProductGradeID);
			}
            int ordDivisionID = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(ordDivisionID))
			{
			    // DivisionID and OrderNo are read as 16-bit integers and the other ids as 32-bit,
			    // so the returned column types must match.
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
            // ActionRequired is the one column read here that the other grade factories do not
            // read; it is copied as a string.
            int ordActionRequired = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ordActionRequired))
			{
			 	productGrade.ActionRequired = reader.GetString(ordActionRequired);
			}
            return productGrade;
		}
    }
}
