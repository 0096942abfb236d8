/*
 * Builds the GetInventoryItemMappingSearch stored-procedure command from a search identity, with
 * one input parameter per identity property. It also maps the procedure's lower-camel parameter
 * names back to those property names. The repository's search method pairs it with a row factory,
 * and its error handler uses the mapping to name the property behind a validation error.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetInventoryItemMappingSearchSelectionFactory : ISelectionFactory<GetInventoryItemMappingSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, GetInventoryItemMappingSearchIdentity domainObject)
		{
            DbCommand dbCommand = db.GetStoredProcCommand("GetInventoryItemMappingSearch");
			// Identity values go in as they are, including nulls, so how absent filters and paging
			// values are treated is decided by the procedure.
			db.AddInParameter(dbCommand, "inventoryItemMappingID", DbType.Int32, domainObject.InventoryItemMappingID);
			db.AddInParameter(dbCommand, "itemID", DbType.Int32, domainObject.ItemID);
			db.AddInParameter(dbCommand, "mappingType", DbType.String, domainObject.MappingType);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}

		/// <summary>
		/// Matching is exact and case-sensitive: "itemID" returns "ItemID", while "ItemID" is not
		/// found and throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
			case "inventoryItemMappingID":
				return "InventoryItemMappingID";
			case "itemID":
				return "ItemID";
			case "mappingType":
				return "MappingType";
			case "flags":
				return "Flags";
			case "currentPage":
				return "CurrentPage";
			case "pageSize":
				return "PageSize";
			case "sortBy":
				return "SortBy";
			}
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
