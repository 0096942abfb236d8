/*
 * Turns a search identity into a call to the search stored procedure. It adds the four ID filters
 * as Int64 inputs and the paging and sort values as Int32 and string inputs. It also maps those
 * lower-camel parameter names back to entity property names when a validation error names one of
 * them.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    
    internal sealed class GetSubContractSampleDetailSearchSelectionFactory : ISelectionFactory<GetSubContractSampleDetailSearchIdentity>,IDbToBusinessEntityNameMapper
    {
        #region Constructors
        #endregion

        #region Public Methods

        /// <summary>
        /// Reads the identity's properties without a null check on the identity itself, so the
        /// caller must always supply one.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSubContractSampleDetailSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSubContractSampleDetailSearch");

            // Each filter is added as its nullable value with no branch, so an absent filter is
            // still declared as a parameter rather than left out of the call.
            db.AddInParameter(dbCommand, "subContractSampleDetailID", DbType.Int64, domainObject.SubContractSampleDetailID);
            db.AddInParameter(dbCommand, "subContractID", DbType.Int64, domainObject.SubContractID);
            db.AddInParameter(dbCommand, "sourceSampleID", DbType.Int64, domainObject.SourceSampleID);
            db.AddInParameter(dbCommand, "subContractSampleID", DbType.Int64, domainObject.SubContractSampleID);

            // Paging and sorting go to the procedure as-is; nothing here checks that the page or
            // page size is positive or that the sort text is valid.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names are matched case-sensitively against the lower-camel spellings used above:
            // "subContractID" maps to "SubContractID", but "SubContractID" reaches the default and
            // throws.
            switch (dbParameter)
            {
                case "subContractSampleDetailID":
                    return "SubContractSampleDetailID";
                case "subContractID":
                    return "SubContractID";
                case "sourceSampleID":
                    return "SourceSampleID";
                case "subContractSampleID":
                    return "SubContractSampleID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // Any name not added by ConstructSelectCommand is rejected with an
                // ArgumentException.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
