/*
 * Builds the storage-configuration search command from a
 * GetClientStorageConfigurationSearchIdentity. Its filter, flags, paging and sort values go to the
 * procedure as parameters. The mapper translates those parameter names for the repository-style
 * validation error handling. The rows that come back become entities through
 * GetClientStorageConfigurationSearchFactory, one row at a time.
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
    /// SelectionFactory - GetClientStorageConfigurationSearch
    /// </summary>
    internal sealed class GetClientStorageConfigurationSearchSelectionFactory : ISelectionFactory<GetClientStorageConfigurationSearchIdentity>
    {
        #region ISelectionFactory Members

        /// <summary>
        /// ConstructSelectCommand
        /// </summary>
        /// <param name="domainObject">GetClientStorageConfigurationSearchIdentity</param>
        public DbCommand ConstructSelectCommand(Database db, GetClientStorageConfigurationSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetClientStorageConfigurationSearch");
            // Nullable values are passed straight through as parameter values. There is no
            // HasValue branch like the one in the ClientToAddress insert and update commands.
            db.AddInParameter(cmd, "ClientID", System.Data.DbType.Int32, domainObject.ClientID);
            db.AddInParameter(cmd, "SampleTypeID", System.Data.DbType.Int32, domainObject.SampleTypeID);
            // Flags and FlagsOperator are sent as two separate integers; how they combine is up to
            // the procedure.
            db.AddInParameter(cmd, "Flags", System.Data.DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "FlagsOperator", System.Data.DbType.Int32, domainObject.FlagsOperator);
            // Names mix casings, such as ClientID beside storageConfigurationName. The mapper
            // below compares names case-sensitively, so any rename must change both places
            // together.
            db.AddInParameter(cmd, "storageConfigurationName", System.Data.DbType.String, domainObject.StorageConfigurationName);
            // Paging values pass through unchecked, so zero, negative or null page numbers and
            // sizes reach the procedure as given.
            db.AddInParameter(cmd, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            // sortBy travels as a string parameter value and is not spliced into command text.
            db.AddInParameter(cmd, "sortBy", System.Data.DbType.String, domainObject.SortBy);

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
                // Each known name is returned unchanged. A name with different casing, such as
                // clientID, matches no case and throws.
                case "ClientID":
                    return "ClientID";
                case "SampleTypeID":
                    return "SampleTypeID";
                case "Flags":
                    return "Flags";
                case "FlagsOperator":
                    return "FlagsOperator";
                case "storageConfigurationName":
                    return "storageConfigurationName";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                default:
                    throw new System.ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
        #endregion IDbToBusinessEntityNameMapper Members
    }
}
