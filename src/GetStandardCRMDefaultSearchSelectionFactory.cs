/*
 * Defines the filter and paging key for the CRM-default search and the factory that turns it into
 * a GetStandardCRMDefaultSearch stored-procedure command. All six identity values are passed as
 * parameters, and the filter and paging values are nullable.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetStandardCRMDefaultSearchIdentity
    {
        /// <summary>
        /// Every argument is optional at the type level: the integers are nullable and the strings
        /// may be null. Nothing here checks the page numbers or the sort text.
        /// </summary>
        public GetStandardCRMDefaultSearchIdentity(int? standardId, string digestCode, string elementSymbol, int? currentPage, int? pageSize, string sortBy)
        {
            this.StandardId = standardId;
            this.DigestCode = digestCode;
            this.ElementSymbol = elementSymbol;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? StandardId
        {
            get;
            set;
        }

        public string DigestCode
        {
            get;
            set;
        }

        public string ElementSymbol
        {
            get;
            set;
        }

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
    }

    internal sealed class GetStandardCRMDefaultSearchSelectionFactory : ISelectionFactory<GetStandardCRMDefaultSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetStandardCRMDefaultSearchIdentity> Members

        /// <summary>
        /// Parameters are added in the same order as the identity's properties. The standard ID,
        /// page and page size are Int32; the digest code, element symbol and sort text are String.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetStandardCRMDefaultSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetStandardCRMDefaultSearch");
            db.AddInParameter(dbCommand, "standardID", DbType.Int32, domainObject.StandardId);
            db.AddInParameter(dbCommand, "digestCode", DbType.String, domainObject.DigestCode);
            db.AddInParameter(dbCommand, "elementSymbol", DbType.String, domainObject.ElementSymbol);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// For each of the six known names, returns the parameter name unchanged rather than the
        /// identity's property casing.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "standardID":
                    return "standardID";
                case "digestCode":
                    return "digestCode";
                case "elementSymbol":
                    return "elementSymbol";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
            }
            // Unknown names fall out of the switch and throw here. The message comes from
            // GenericResources.InvalidParameterName with no format arguments, and the unknown name
            // goes into the exception's parameter-name field.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
