/*
 * Carries the search arguments of CostItemCategoryRepository.GetCostItemCategorySearch to the
 * GetCostItemCategorySearch stored procedure and turns each returned row into a CostItemCategory.
 * The repository packs its nine arguments into a GetCostItemCategorySearchIdentity. Find then asks
 * the selection factory for a command built from it and applies the row factory to each result
 * row. The selection factory also serves as the name mapper when HandleSqlException reports a
 * validation error.
 */
using System;
using System.Globalization;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region class GetCostItemCategorySearchIdentity
    /// <summary>
    /// A plain holder with one settable property per search argument. The constructor only copies
    /// its arguments, so the repository must pass them in the order the constructor declares.
    /// </summary>
    class GetCostItemCategorySearchIdentity
    {
        public GetCostItemCategorySearchIdentity(Nullable<int> costItemCategoryID, String costItemCategoryCode, String costItemCategoryDesc, Nullable<Boolean> active, Nullable<int> flags, Nullable<int> flagsOperator, Nullable<int> currentPage, Nullable<int> pageSize, String sortBy)
        {
            CostItemCategoryID = costItemCategoryID;
            CostItemCategoryCode = costItemCategoryCode;
            CostItemCategoryDesc = costItemCategoryDesc;
            Active = active;
            Flags = flags;
            FlagsOperator = flagsOperator;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public Nullable<int> CostItemCategoryID { get; set; }
        public String CostItemCategoryCode { get; set; }
        public String CostItemCategoryDesc { get; set; }
        public Nullable<Boolean> Active { get; set; }
        public Nullable<int> Flags { get; set; }
        public Nullable<int> FlagsOperator { get; set; }
        public Nullable<int> CurrentPage { get; set; }
        public Nullable<int> PageSize { get; set; }
        public String SortBy { get; set; }
    }
    #endregion

    #region class GetCostItemCategorySearchFactory
    class GetCostItemCategorySearchFactory : IDomainObjectFactory<CostItemCategory>
    { 
        /// <summary>
        /// Reads columns by name, so the order here differs from the other row factories without
        /// effect. Each NULL column leaves the property as the new object has it, and a missing
        /// column makes GetOrdinal throw. For example, a row with Active NULL and Flags 8 gives
        /// Flags 8 and leaves Active untouched.
        /// </summary>
        public CostItemCategory Construct(IDataReader reader)
        {
            CostItemCategory costItemCategory = new CostItemCategory();

            int columnIndex;
            columnIndex = reader.GetOrdinal("CostItemCategoryID");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.CostItemCategoryID = reader.GetInt32(columnIndex);
            }

            columnIndex = reader.GetOrdinal("CostItemCategoryCode");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.CostItemCategoryCode = reader.GetString(columnIndex);
            }

            columnIndex = reader.GetOrdinal("CostItemCategoryDesc");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.CostItemCategoryDesc = reader.GetString(columnIndex);
            }

            columnIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.Active = reader.GetBoolean(columnIndex);
            }

            columnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.Flags = reader.GetInt32(columnIndex);
            }

            columnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.CreatedOn = (DateTime?)reader.GetDateTime(columnIndex);
            }

            columnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.CreatedBy = reader.GetString(columnIndex);
            }

            columnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.LastUpdatedOn = (DateTime?)reader.GetDateTime(columnIndex);
            }

            columnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.LastUpdatedBy = reader.GetString(columnIndex);
            }

            return costItemCategory;
        }

    }
    #endregion

    #region class GetCostItemCategorySearchSelectionFactory
    sealed class GetCostItemCategorySearchSelectionFactory : ISelectionFactory<GetCostItemCategorySearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory_GetCostItemCategorySearchIdentity Members

        /// <summary>
        /// Every search argument is passed straight through. There is no null branch as in the
        /// insert and update factories, so a null identity property reaches AddInParameter as a
        /// null value.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetCostItemCategorySearchIdentity domainObject)
        {
            // The procedure name and the parameter names below must match the stored procedure's
            // own, and the names must also match the mapper's cases.
            DbCommand dbCommand = db.GetStoredProcCommand("GetCostItemCategorySearch");

            db.AddInParameter(dbCommand, "costItemCategoryID", DbType.Int32, domainObject.CostItemCategoryID);

            db.AddInParameter(dbCommand, "costItemCategoryCode", DbType.String, domainObject.CostItemCategoryCode);

            db.AddInParameter(dbCommand, "costItemCategoryDesc", DbType.String, domainObject.CostItemCategoryDesc);

            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);

            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);

            // flagsOperator, currentPage and pageSize are forwarded as given, with no range
            // checked here. For example, a pageSize of 0 reaches the procedure unchanged.
            db.AddInParameter(dbCommand, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);

            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);

            // sortBy is sent as a String parameter value, not joined into the command text.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Covers all nine search parameters. For example, a validation error message beginning
        /// with pageSize: is reported against PageSize. Names that differ only in case fall to the
        /// default and throw ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "costItemCategoryID":
                    return "CostItemCategoryID";
                case "costItemCategoryCode":
                    return "CostItemCategoryCode";
                case "costItemCategoryDesc":
                    return "CostItemCategoryDesc";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "flagsOperator":
                    return "FlagsOperator";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
    #endregion
}
