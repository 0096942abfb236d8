/*
 * Builds the paged search command for client consolidation requests. Every field of the search
 * identity, including paging and sort, is bound as an input parameter whether or not it holds a
 * value. The mapper turns each of those twelve parameter names into its identity property name for
 * validation errors raised by the procedure.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetClientConsolidationReqSearchSelectionFactory : ISelectionFactory<GetClientConsolidationReqSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members
        public DbCommand ConstructSelectCommand(Database db, GetClientConsolidationReqSearchIdentity domainObject)
        {
                    
            // Each parameter name here must match a case label in the mapper below, or a
            // validation error naming it raises ArgumentException instead.
            DbCommand command = db.GetStoredProcCommand("GetClientConsolidationReqSearch");
            db.AddInParameter(
                   command, "clientConsolidationReqID", DbType.Int32, domainObject.ClientConsolidationReqID);
            db.AddInParameter(
                   command, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(
                   command, "clientConsolidationReqName", DbType.String, domainObject.ClientConsolidationReqName);
            db.AddInParameter(
                   command, "consolidationType", DbType.String, domainObject.ConsolidationType);
            db.AddInParameter(
                   command, "consolidationBasis", DbType.String, domainObject.ConsolidationBasis);
            // Dates are bound as DbType.DateTime, while the name, type, basis and user filters are
            // bound as DbType.String.
            db.AddInParameter(
                   command, "createdOn", DbType.DateTime, domainObject.CreatedOn);
            db.AddInParameter(
                   command, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(
                   command, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
            db.AddInParameter(
                   command, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
            // Page number and page size are passed through unchecked, and no range validation
            // happens in this factory.
            db.AddInParameter(
                   command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(
                   command, "pageSize", DbType.Int32, domainObject.PageSize);
            // The sort choice is sent as a bound string parameter, not spliced into SQL text here.
            db.AddInParameter(
                   command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        #endregion


        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            #region – GUI Error Message to DB Varible Mapping -
            // Each case returns the parameter name with its first letter capitalised, for example
            // "createdOn" becomes "CreatedOn".
            switch (dbParameter)
            {
                case "clientConsolidationReqID":
                    return "ClientConsolidationReqID";
                case "clientID":
                    return "ClientID";
                case "clientConsolidationReqName":
                    return "ClientConsolidationReqName";
                case "consolidationType":
                    return "ConsolidationType";
                case "consolidationBasis":
                    return "ConsolidationBasis";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                    #endregion
                // Unknown names raise ArgumentException, with the name as the parameter name.
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
