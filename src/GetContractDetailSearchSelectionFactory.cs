/*
 * Builds the GetContractDetailSearch call from a GetContractDetailSearchIdentity. It passes six
 * filters plus current page, page size and sort key as ten named parameters. The mapper turns each
 * of those ten names into the matching identity property name, so a validation error reported for
 * one of them names the offending input.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetContractDetailSearchSelectionFactory : ISelectionFactory<GetContractDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Unlike the insert and update factories, values are added without null checks. The
        /// repository passes nullable filters straight through, so an unset filter arrives here as
        /// null and goes to AddInParameter unchanged.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetContractDetailSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetContractDetailSearch");
            db.AddInParameter(cmd, "contractDetailID", DbType.Int32, domainObject.ContractDetailID);
            db.AddInParameter(cmd, "contractID", DbType.Int32, domainObject.ContractID);
            db.AddInParameter(cmd, "costItemCategoryID", DbType.Int32, domainObject.CostItemCategoryID);
            db.AddInParameter(cmd, "costItemUnitID", DbType.Int32, domainObject.CostItemUnitID);
            db.AddInParameter(cmd, "costCode", DbType.String, domainObject.CostCode);
            db.AddInParameter(cmd, "costDesc", DbType.String, domainObject.CostDesc);
            db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
            // currentPage, pageSize and sortBy are only forwarded. This class does no paging
            // itself and does not check that the page values are positive.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps each of the ten parameter names to its property on the identity; for example,
        /// "sortBy" becomes "SortBy". Any other name, including a difference in case, throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "contractDetailID":
                    return "ContractDetailID";
                case "contractID":
                    return "ContractID";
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
                    throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }

        }

        #endregion
    }
}
