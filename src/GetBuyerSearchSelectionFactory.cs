/*
 * Builds the GetBuyerSearch command from a GetBuyerSearchIdentity, sending every filter plus the
 * paging and sort values as input parameters. It also maps those parameter names back to property
 * names for validation errors.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetBuyerSearchSelectionFactory : ISelectionFactory<GetBuyerSearchIdentity>
    {

        public GetBuyerSearchSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetBuyerSearchIdentity domainObject)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetBuyerSearch");

            // Values go straight in with no null branch, unlike the insert and update factories,
            // so null filters are handed to AddInParameter unchanged.
            db.AddInParameter(selectCommand, "buyerID", DbType.Int32, domainObject.BuyerID);
            db.AddInParameter(selectCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(selectCommand, "buyerName", DbType.String, domainObject.BuyerName);
            db.AddInParameter(selectCommand, "buyerDescription", DbType.String, domainObject.BuyerDescription);
            db.AddInParameter(selectCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(selectCommand, "flags", DbType.Int32, domainObject.Flags);
            // Paging and sort values arrive as given, with no range check here: a page size of
            // zero or a negative page number is passed through to the procedure.
            db.AddInParameter(selectCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(selectCommand, "sortBy", DbType.String, domainObject.SortBy);

            return selectCommand;
        }

        /// <summary>
        /// Covers all nine parameters built above, for example pageSize to PageSize; an unknown
        /// name throws ArgumentException with the name as the parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "buyerID":
                    return "BuyerID";
                case "locationID":
                    return "LocationID";
                case "buyerName":
                    return "BuyerName";
                case "buyerDescription":
                    return "BuyerDescription";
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
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
