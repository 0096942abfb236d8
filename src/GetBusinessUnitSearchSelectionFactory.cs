/*
 * Builds the GetBusinessUnitSearch command by binding all six properties of a
 * GetBusinessUnitSearchIdentity. It also maps those parameter names for error reporting. Values
 * are bound directly without DBNull substitution, so a filter left null becomes a parameter with a
 * null Value. Boxing an empty nullable, such as a missing LocationID, likewise yields null.
 */
using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetBusinessUnitSearchSelectionFactory : ISelectionFactory <GetBusinessUnitSearchIdentity>, IDbToBusinessEntityNameMapper	
	{
        public GetBusinessUnitSearchSelectionFactory() { }

        /// <summary>
        /// Parameters are bound in the identity's property order. Their names must match the
        /// GetBusinessUnitSearch procedure's parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetBusinessUnitSearchIdentity domainObject)
        {
			DbCommand dbCommand = db.GetStoredProcCommand("GetBusinessUnitSearch");
			db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "businessUnitName", System.Data.DbType.String, domainObject.BusinessUnitName);
            db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);

			return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only two names are capitalised. For example, "locationID" becomes "LocationID" and
        /// "active" becomes "Active", while "businessUnitName", "currentPage", "pageSize" and
        /// "sortBy" come back unchanged.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
			{
				case "active":
					return "Active";
                case "businessUnitName":
                    return "businessUnitName";
                case "locationID":
					return "LocationID";
				case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
				default:
					// An unknown name throws an ArgumentException whose message comes from
					// GenericResources.InvalidParameterName and whose ParamName is the unknown
					// name.
					throw new ArgumentException(String.Format(
					CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }

        #endregion
	} 
} 
