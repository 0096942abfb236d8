/*
 * Builds the GetCostItemSearch command from a GetCostItemSearchIdentity, with one input parameter
 * for each of its eleven properties. The same eleven parameter names are mapped back to identity
 * property names when a validation error names one of them.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCostItemSearchSelectionFactory : ISelectionFactory<GetCostItemSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Every filter, paging and sort value goes through the value overload of AddInParameter,
        /// nulls included, unlike the update factory, which switches to the no-value overload when
        /// a field is null.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetCostItemSearchIdentity domainObject)
        {
			// The parameter names here must match the cases in
			// MapDbParameterToBusinessEntityProperty, since a validation error naming a parameter
			// is resolved through that switch.
			var cmd = db.GetStoredProcCommand("GetCostItemSearch");
			db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(cmd, "costItemID", DbType.Int32, domainObject.CostItemID);
			db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(cmd, "costItemCategoryID", DbType.Int32, domainObject.CostItemCategoryID);
			db.AddInParameter(cmd, "costItemUnitID", DbType.Int32, domainObject.CostItemUnitID);
			db.AddInParameter(cmd, "costCode", DbType.String, domainObject.CostCode);
			db.AddInParameter(cmd, "costDesc", DbType.String, domainObject.CostDesc);
			db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
			return cmd;
        }

        /// <summary>
        /// Maps each parameter to the identity property of the same name with an upper-case first
        /// letter, e.g. 'pageSize' gives 'PageSize'; matching is case-sensitive and any other name
        /// throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				case "flags":
					return "Flags";
				case "costItemID":
					return "CostItemID";
				case "locationID":
					return "LocationID";
				case "costItemCategoryID":
					return "CostItemCategoryID";
				case "costItemUnitID":
					return "CostItemUnitID";
				case "costCode":
					return "CostCode";
				case "costDesc":
					return "CostDesc";
				case "active":
					return "Active";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
