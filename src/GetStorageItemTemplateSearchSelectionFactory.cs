/*
 * Builds the GetStorageItemTemplateSearch stored procedure command from a
 * GetStorageItemTemplateSearchIdentity, sending all eight members as typed input parameters. The
 * same class maps parameter names from a database validation error back to names for a
 * RepositoryValidationException.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStorageItemTemplateSearchSelectionFactory : ISelectionFactory<GetStorageItemTemplateSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetStorageItemTemplateSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetStorageItemTemplateSearch");
            // Each nullable value is handed over as is, and no filter is checked or defaulted
            // here.
            db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "storageItemTemplateID", DbType.Int32, domainObject.StorageItemTemplateID);
            db.AddInParameter(cmd, "storageTemplateTypeID", DbType.Int32, domainObject.StorageTemplateTypeID);
            db.AddInParameter(cmd, "storageItemTemplateName", DbType.String, domainObject.StorageItemTemplateName);
            // Page number, page size and sortBy are not checked here; they reach the procedure
            // unchanged, and the procedure decides how paging and sorting work.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            return cmd;
        }

        /// <summary>
        /// Most names map to the same lowercase string, and locationID becomes LocationID. Any name
        /// not listed, storageTemplateTypeID among them, throws ArgumentException instead of being
        /// mapped.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "active":
                    return "active";
                case "locationID":
                    return "LocationID";
                case "storageItemTemplateID":
                    return "storageItemTemplateID";
                case "storageItemTemplateName":
                    return "storageItemTemplateName";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

}
