using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provide identifying information for the GetSubItemsSearch.
    /// </summary>
    internal class GetSubItemsSearchIdentity
    {
        #region Properties

        /// <summary>
        /// Every search criterion is nullable, and a null value is sent as a null parameter to the
        /// procedure.
        /// </summary>
        public int? InventoryID
        {
            get;
            set;
        }
        public int? ItemID
        {
            get;
            set;
        }
        public decimal? Quantity
        {
            get;
            set;
        }
        public int? UnitID
        {
            get;
            set;
        }
        public bool? Active
        {
            get;
            set;
        }
        public int? Flags
        {
            get;
            set;
        }
        /// <summary>
        /// CurrentPage, PageSize and SortBy are passed to the procedure unchanged; no range or
        /// value check is done here.
        /// </summary>
        public int? CurrentPage
        {
            get;
            set;
        }
        public int? PageSize
        {
            get;
            set;
        }
        public string SortBy
        {
            get;
            set;
        }
        #endregion

        #region Construction

        /// <summary>
        /// The arguments must stay in the order of the repository's GetSubItemsSearch call, because
        /// that call passes them positionally.
        /// </summary>
        public GetSubItemsSearchIdentity(int? inventoryID, int? itemID, decimal? quantity, int? unitID, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            this.InventoryID = inventoryID;
            this.ItemID = itemID;
            this.Quantity = quantity;
            this.UnitID = unitID;
            this.Active = active;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        #endregion
    }
    /// <summary>
    /// Responsible for two essential tasks: preparing a DbCommand object and mapping
    /// between database parameters and object properties. This is an implementation of
    /// ISelectionFactory and IDbToBusinessEntityNameMapper specialized for the GetSubItemsSearch
    /// stored procedure.
    /// </summary>
    /// <param name="inventoryID">
    /// Represents the @inventoryID parameter of the stored procedure.
    /// </param>
    /// <param name="itemID">
    /// Represents the @itemID parameter of the stored procedure.
    /// </param>
    /// <param name="quantity">
    /// Represents the @quantity parameter of the stored procedure.
    /// </param>
    /// <param name="unitID">
    /// Represents the @unitID parameter of the stored procedure.
    /// </param>
    /// <param name="active">
    /// Represents the @active parameter of the stored procedure.
    /// </param>
    /// <param name="flags">
    /// Represents the @flags parameter of the stored procedure.
    /// </param>
    /// <param name="currentPage">
    /// Represents the @currentPage parameter of the stored procedure.
    /// </param>
    /// <param name="pageSize">
    /// Represents the @pageSize parameter of the stored procedure.
    /// </param>
    /// <param name="sortBy">
    /// Represents the @sortBy parameter of the stored procedure.
    /// </param>
    internal sealed class GetSubItemsSearchSelectionFactory : ISelectionFactory<GetSubItemsSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Methods

        /// <summary>
        /// The parameter names are camel-case, unlike the "SubItemsID" used by the lookup
        /// procedure, and each must match the procedure's declared parameter.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSubItemsSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSubItemsSearch");

            // Null nullable values are passed through to the provider as they are, without being
            // turned into DBNull here.
            db.AddInParameter(dbCommand, "inventoryID", DbType.Int32, domainObject.InventoryID);
            db.AddInParameter(dbCommand, "itemID", DbType.Int32, domainObject.ItemID);
            db.AddInParameter(dbCommand, "quantity", DbType.Decimal, domainObject.Quantity);
            db.AddInParameter(dbCommand, "unitID", DbType.Int32, domainObject.UnitID);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // sortBy is sent as a bound string parameter and is never built into the command text.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        /// <summary>
        /// Translates the camel-case names used in procedure errors into the property names;
        /// unknown names throw an ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameterName)
        {
            switch (dbParameterName)
            {
                case "inventoryID":
                    return "InventoryID";

                case "itemID":
                    return "ItemID";

                case "quantity":
                    return "Quantity";

                case "unitID":
                    return "UnitID";

                case "active":
                    return "Active";

                case "flags":
                    return "Flags";

                case "currentPage":
                    return "CurrentPage";

                case "pageSize":
                    return "PageSize";

                case "sortBy":
                    return "SortBy";

                default:
                    throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameterName);
            }
        }
        #endregion
    }
}
