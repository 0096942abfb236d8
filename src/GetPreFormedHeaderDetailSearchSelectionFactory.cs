/*
 * Builds the command for GetPreFormedHeaderDetailSearch from a
 * GetPreFormedHeaderDetailSearchIdentity, and maps its camelCase parameter names back to
 * PascalCase property names. ConstructSelectCommand adds all fourteen parameters, whether or not
 * they hold values. The rows the procedure returns are read by
 * GetPreFormedHeaderDetailSearchFactory, which also reads the RCount column.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetPreFormedHeaderDetailSearchSelectionFactory : ISelectionFactory<GetPreFormedHeaderDetailSearchIdentity>, IDbToBusinessEntityNameMapper
	{    
        /// <summary>
        /// Only creates and fills the command; the caller executes it. All fourteen parameters are
        /// added in every case, so null filters reach the procedure as null values.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetPreFormedHeaderDetailSearchIdentity domainObject)
		{
            DbCommand dbCommand;
            
            dbCommand = db.GetStoredProcCommand("GetPreFormedHeaderDetailSearch");

            // These parameter names start with a lowercase letter, unlike the matching-header
            // factories. The mapper keys below use the same camelCase spelling.
            db.AddInParameter(dbCommand, "preFormedHeaderDetailID", DbType.Int32, domainObject.PreFormedHeaderDetailID);

            db.AddInParameter(dbCommand, "preFormedHeaderID", DbType.Int32, domainObject.PreFormedHeaderID);

            db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);

            db.AddInParameter(dbCommand, "recordID", DbType.Int32, domainObject.RecordID);

            db.AddInParameter(dbCommand, "digestCode", DbType.String, domainObject.DigestCode);

            db.AddInParameter(dbCommand, "preFormedHeaderDetailTypeID", DbType.Int32, domainObject.PreFormedHeaderDetailTypeID);

            // LastUpdatedOn is sent as DbType.DateTime.
            db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);

            db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);

            db.AddInParameter(dbCommand, "product", DbType.String, domainObject.Product);

            db.AddInParameter(dbCommand, "invoiceGroupID", DbType.Int32, domainObject.InvoiceGroupID);

            db.AddInParameter(dbCommand, "standardRevNo", DbType.String, domainObject.StandardRevNo);

            // The paging values are sent as Int32 and the sort key as a String. They are passed
            // unchanged, with no defaults applied here.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);

            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
		}

        #region IDbToBusinessEntityNameMapper members
        
        /// <summary>
        /// Map the given parameter name to its corresponding BusinessEntity property name.
        /// </summary>
        /// <param name="dbParameter">The DB parameter name.</param>
        /// <returns>The mapped BusinessEntity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This converts a camelCase parameter name into its PascalCase property name. For
            // example, "invoiceGroupID" becomes "InvoiceGroupID". The match is case-sensitive.
            switch (dbParameter)
            {
                case "preFormedHeaderDetailID":

                    return "PreFormedHeaderDetailID";

                case "preFormedHeaderID":

                    return "PreFormedHeaderID";

                case "belongsTo":

                    return "BelongsTo";

                case "recordID":

                    return "RecordID";

                case "digestCode":

                    return "DigestCode";

                case "preFormedHeaderDetailTypeID":

                    return "PreFormedHeaderDetailTypeID";

                case "lastUpdatedOn":

                    return "LastUpdatedOn";

                case "lastUpdatedBy":

                    return "LastUpdatedBy";

                case "product":

                    return "Product";

                case "invoiceGroupID":

                    return "InvoiceGroupID";

                case "standardRevNo":

                    return "StandardRevNo";

                case "currentPage":

                    return "CurrentPage";

                case "pageSize":

                    return "PageSize";

                case "sortBy":

                    return "SortBy";
         
                default:
                    // An unknown or differently cased name, such as "PreFormedHeaderID", throws
                    // ArgumentException with the shared resource message and the rejected name as
                    // the parameter name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }

        }
        #endregion
		
	}
}
