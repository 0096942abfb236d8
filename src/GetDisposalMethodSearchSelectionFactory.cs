/*
 * Builds the "GetDisposalMethodSearch" stored-procedure command from a
 * GetDisposalMethodSearchIdentity. Its name mapper covers exactly the nine search parameters, so
 * the repository can translate validation errors raised against them.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDisposalMethodSearchSelectionFactory : ISelectionFactory<GetDisposalMethodSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members
 
        public GetDisposalMethodSearchSelectionFactory()
        { }
    
        /// <summary>
        /// Every property of the identity is added as an input parameter in a fixed set of nine.
        /// The argument must not be null, since its properties are read directly.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetDisposalMethodSearchIdentity domainObject)
        {
            DbCommand getItemsDataCmd = db.GetStoredProcCommand("GetDisposalMethodSearch");
            // Unlike the insert and update factories, values are passed straight to
            // AddInParameter, with no separate branch for null criteria.
            db.AddInParameter(getItemsDataCmd, "disposalMethodID", DbType.Int32, domainObject.DisposalMethodID);
            db.AddInParameter(getItemsDataCmd, "disposalMethodCode", DbType.String, domainObject.DisposalMethodCode);
            db.AddInParameter(getItemsDataCmd, "disposalMethodDescription", DbType.String, domainObject.DisposalMethodDescription);
            db.AddInParameter(getItemsDataCmd, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(getItemsDataCmd, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(getItemsDataCmd, "locationID", DbType.Int32, domainObject.LocationID);
            // Paging and sorting values are sent unchanged; any interpretation or range checking
            // is left to the procedure.
            db.AddInParameter(getItemsDataCmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(getItemsDataCmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(getItemsDataCmd, "sortBy", DbType.String, domainObject.SortBy);
    
            return getItemsDataCmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the search parameter names, including currentPage, pageSize and sortBy, which have
        /// no entity property. Example: "sortBy" maps to "SortBy". Unknown names throw
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "disposalMethodID":
                    return "DisposalMethodID";
                case "disposalMethodCode":
                    return "DisposalMethodCode";
                case "disposalMethodDescription":
                    return "DisposalMethodDescription";
                case "active":
                    return "Active";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion

    }
}
