namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// <para>Constructs the MasterConfigMapping database commands for Custom actions. </para>
    /// </summary>
    internal sealed class GetMasterConfigMappingSearchSelectionFactory : ISelectionFactory<GetMasterConfigMappingSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Command Construction

        /// <summary>
        /// <para>Constructs a command for Selecting the given data, 
        /// such that it can be passed to the DbManager for execution. </para>
        /// </summary>
        /// <param name="db"><para>The database instance to use when constructing the command.</para></param>
        /// <param name="domainObject"><para>The GetMasterConfigMappingSearchIdentity to select.</para></param>
        /// <returns><para>The constructed command.</para></returns>
        public DbCommand ConstructSelectCommand(Database db, GetMasterConfigMappingSearchIdentity domainObject)
        {
            // Every filter is always added, null or not, so the procedure sees all eight
            // parameters each time.
            DbCommand dbCommand = db.GetStoredProcCommand("GetMasterConfigMappingSearch");
            
            // Null members are handed straight to AddInParameter rather than split by a null check
            // as in the insert and update factories.
            db.AddInParameter(dbCommand, "source", DbType.String, domainObject.Source);
            db.AddInParameter(dbCommand, "sourceID", DbType.String, domainObject.SourceID);
            db.AddInParameter(dbCommand, "target", DbType.String, domainObject.Target);
            db.AddInParameter(dbCommand, "targetID", DbType.String, domainObject.TargetID);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            // Paging values go through unchanged; no bounds are applied here, so for example a
            // page size of zero reaches the procedure as zero.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);   
            return dbCommand;
        }

        #endregion Command Construction

        #region Mapping

        /// <summary>
        /// <para>Mapping function - converts a database parameter name into
        /// a business entity property name.</para>
        /// </summary>
        /// <param name="dbParameter"><para>The name of the database parameter.</para></param>
        /// <returns><para>The name of the BusinessEntity property.</para></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names must match the parameter names used in ConstructSelectCommand exactly,
            // including case.
            switch (dbParameter)
            {
                case "source":
                    return "Source";

                case "sourceID":
                    return "SourceID";

                case "target":
                    return "Target";

                case "targetID":
                    return "TargetID";

                case "active":
                    return "Active";

                case "currentPage":
                    return "CurrentPage";

                case "pageSize":
                    return "PageSize";

                case "sortBy":
                    return "SortBy";
            }

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
