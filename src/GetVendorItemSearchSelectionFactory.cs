using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct VendorItem SQL selection commands.
    /// </summary>
    internal sealed class GetVendorItemSearchSelectionFactory : ISelectionFactory<GetVendorItemSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Returns a StoreProcedure DbCommand for execution by a database.
        /// </summary>
        /// <param name="db">Database instance the DbCommand will execute against.</param>
        /// <param name="domainObject">An identity to construct a SQL select command.</param>
        /// <returns>A DbCommand for retrieving a VendorItem from a database.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetVendorItemSearchIdentity domainObject)
        {
            // The names must match the GetVendorItemSearch parameters; null filters are sent
            // without a value.
            DbCommand cmdSelect = db.GetStoredProcCommand("GetVendorItemSearch");

            db.AddInParameter(cmdSelect, "itemID", DbType.Int32, domainObject.ItemID); 
            db.AddInParameter(cmdSelect, "vendorID", DbType.Int32, domainObject.VendorID); 
            db.AddInParameter(cmdSelect, "vendorPartNumber", DbType.String, domainObject.VendorPartNumber); 
            db.AddInParameter(cmdSelect, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmdSelect, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmdSelect, "sortBy", DbType.String, domainObject.SortBy);
            
            return cmdSelect;
        }

        /// <summary>
        /// Maps a data parameter to a VendorItem business entity property.
        /// </summary>
        /// <param name="dbParameterName">Name of the data parameter.</param>
        /// <returns>String representation of a VendorItem business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Unlike the profile search mapper, the paging names here map to Pascal-case property
            // names.
            switch (dbParameter)
            {
                    case "itemID":
                        return "ItemID";
					
                    case "vendorID":
                        return "VendorID";
					
                    case "vendorPartNumber":
                        return "VendorPartNumber";
					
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
