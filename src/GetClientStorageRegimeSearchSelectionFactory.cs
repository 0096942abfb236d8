/*
 * Builds the storage-regime search command from a GetClientStorageRegimeSearchIdentity. Its
 * filters, flags, paging, sort text and location id go to the procedure as parameters. The mapper
 * translates those parameter names into property names for error handling. The rows that come back
 * become entities through GetClientStorageRegimeSearchFactory.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{  
    /// <summary>
    /// SelectionFactory - GetClientStorageRegimeSearch
    /// </summary>
    internal sealed class GetClientStorageRegimeSearchSelectionFactory : ISelectionFactory<GetClientStorageRegimeSearchIdentity>
    {
        #region ISelectionFactory Members

        /// <summary>
        /// ConstructSelectCommand
        /// </summary>
        /// <param name="domainObject">GetClientStorageRegimeSearchIdentity</param>
        public DbCommand ConstructSelectCommand(Database db, GetClientStorageRegimeSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetClientStorageRegimeSearch");
            // Names here begin in lower case, unlike the configuration search command. Each one
            // must match a mapper case exactly.
            db.AddInParameter(cmd, "clientID", System.Data.DbType.Int32, domainObject.ClientID);
            db.AddInParameter(cmd, "sampleTypeID", System.Data.DbType.Int32, domainObject.SampleTypeID);
            db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "flagsOperator", System.Data.DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(cmd, "storageConfigurationName", System.Data.DbType.String, domainObject.StorageConfigurationName);
            // Paging values are passed as given; nothing here checks that the page size is
            // positive or the page number in range.
            db.AddInParameter(cmd, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            // locationID is the one input this command adds beyond the configuration search.
            db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, domainObject.LocationID);

            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// MapDbParameterToBusinessEntityProperty
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Most names map to the capitalised property, so clientID gives ClientID. However,
                // storageConfigurationName, currentPage, pageSize and sortBy come back unchanged.
                case "clientID":
                    return "ClientID";
                case "sampleTypeID":
                    return "SampleTypeID";
                case "flags":
                    return "Flags";
                case "flagsOperator":
                    return "FlagsOperator";
                case "storageConfigurationName":
                    return "storageConfigurationName";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                case "locationID":
                    return "LocationID";
                // Any unknown name throws ArgumentException, including a differently cased one
                // such as ClientID.
                default:
                    throw new System.ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
        #endregion IDbToBusinessEntityNameMapper Members
    }
}
