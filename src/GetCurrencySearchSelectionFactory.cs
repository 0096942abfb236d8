/*
 * Turns a currency search identity into the GetCurrencySearch stored procedure command, and maps
 * its parameter names back to identity property names. The eight parameters are added in a fixed
 * order with their values passed directly, nulls included. There is no per-property branch of the
 * kind the asset type insert and update factories use.
 */
using bvo = BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{ 
   internal sealed class GetCurrencySearchSelectionFactory : ISelectionFactory<GetCurrencySearchIdentity>
    {
        #region ISelectionFactory<GetCurrencySearchIdentity> Members

        public DbCommand ConstructSelectCommand(Database db,GetCurrencySearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetCurrencySearch");
            // Filter values come first, then the paging and sort values. Each name must match both
            // the procedure's parameter and a mapper case below, since the mapper resolves these
            // names back to properties.
            db.AddInParameter(dbCommand, "currencyID", DbType.Int32, domainObject.CurrencyID );
db.AddInParameter(dbCommand, "currencyName", DbType.String, domainObject.CurrencyName );
db.AddInParameter(dbCommand, "currencySymbol", DbType.String, domainObject.CurrencySymbol );
db.AddInParameter(dbCommand, "iSOCode", DbType.String, domainObject.ISOCode );
db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active );
db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage );
db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize );
db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy );

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Covers exactly the eight names added above; any other name throws ArgumentException with
        /// the name as its parameter argument.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
               				case "currencyID" :
					return "CurrencyID";
				case "currencyName" :
					return "CurrencyName";
				case "currencySymbol" :
					return "CurrencySymbol";
				case "iSOCode" :
					return "ISOCode";
				case "active" :
					return "Active";
				case "currentPage" :
					return "CurrentPage";
				case "pageSize" :
					return "PageSize";
				case "sortBy" :
					return "SortBy";
				default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }
}
