/*
 * Builds the search command from a GetEmailTemplateAndDistributionListDetailSearchIdentity, adding
 * one input parameter for each of its nine properties. It also maps those parameter names back to
 * the identity's property names.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    #endregion

    /// <summary>
    ///     Facory for retrieving data from database using
    ///     business entity type
    ///     <see cref="EmailTemplateAndDistributionListDetail" />
    /// </summary>
    internal sealed class GetEmailTemplateAndDistributionListDetailSearchSelectionFactory : ISelectionFactory<GetEmailTemplateAndDistributionListDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods and Operators

        /// <summary>
        /// domainObject must not be null, because every property is read from it.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetEmailTemplateAndDistributionListDetailSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetEmailTemplateAndDistributionListDetailSearch");
            // Unlike the insert and update factories, there is no null branch here. Each value,
            // set or not, is passed straight to AddInParameter, so an unset criterion is handed
            // over as null with the declared type.
            db.AddInParameter(dbCommand, "emailTemplateAndDistributionListDetailID", DbType.Int32, domainObject.EmailTemplateAndDistributionListDetailID);
            db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(dbCommand, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(dbCommand, "detailType", DbType.String, domainObject.DetailType);
            db.AddInParameter(dbCommand, "value", DbType.String, domainObject.Value);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            // For example, an identity with only BelongsTo set, CurrentPage 1, PageSize 20 and
            // SortBy "Value" yields belongsTo, currentPage, pageSize and sortBy with those values,
            // and the other five parameters null.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        /// <summary>
        /// Names match the camelCase parameters above, for example pageSize to PageSize. Any other
        /// name, and null, throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "emailTemplateAndDistributionListDetailID":
                    return "EmailTemplateAndDistributionListDetailID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "detailType":
                    return "DetailType";
                case "value":
                    return "Value";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
