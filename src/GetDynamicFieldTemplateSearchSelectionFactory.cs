/*
 * Builds the command for the GetDynamicFieldTemplateSearch stored procedure from a
 * GetDynamicFieldTemplateSearchIdentity, copying its seven properties into seven input parameters.
 * It also maps each of those parameter names back to the matching identity property name. The two
 * members share no state.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides an implementation for constructing an IDbCommand instance
    /// for executing a GetDynamicFieldTemplateSearchIdentity stored procedure.
    /// </summary>
    internal sealed class GetDynamicFieldTemplateSearchSelectionFactory : ISelectionFactory<GetDynamicFieldTemplateSearchIdentity>,
                                                                            IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, 
            GetDynamicFieldTemplateSearchIdentity domainObject)
        {
            // domainObject is dereferenced straight after this call, so a null identity throws
            // NullReferenceException at the first property read.
            DbCommand dbCommand = db.GetStoredProcCommand("GetDynamicFieldTemplateSearch");

            // There is no null branch here, unlike in the update command. Each criterion,
            // including a nullable int with no value, is handed to AddInParameter as it stands.
            db.AddInParameter(dbCommand, "dynamicFieldTemplateID", DbType.Int32, 
                domainObject.DynamicFieldTemplateID);

            db.AddInParameter(dbCommand, "locationID", DbType.Int32, 
                domainObject.LocationID);

            db.AddInParameter(dbCommand, "dynamicFieldTemplateTypeID", DbType.Int32, 
                domainObject.DynamicFieldTemplateTypeID);

            db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
           
            // currentPage and pageSize are passed through unchanged. No range check is made and no
            // row offset is computed from them here.
            db.AddInParameter(dbCommand, 
                "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(dbCommand, 
                "pageSize", DbType.Int32, domainObject.PageSize);

            db.AddInParameter(dbCommand, 
                "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the database parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case returns the identity's property name for one parameter, for example
            // "pageSize" to "PageSize". Matching is exact and case-sensitive, so "PageSize" itself
            // falls to the default branch and throws.
            switch (dbParameter)
            {
                case "dynamicFieldTemplateID":
                    return "DynamicFieldTemplateID";
                case "locationID":
                    return "LocationID";
                case "dynamicFieldTemplateTypeID":
                    return "DynamicFieldTemplateTypeID";
                case "belongsTo":
                    return "BelongsTo";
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
