/*
 * Builds the command for the GetStatusChangeHistorySearch procedure from a
 * GetStatusChangeHistorySearchIdentity and maps its parameter names back to property names.
 * ConstructSelectCommand adds one input parameter for each of the identity's eleven properties.
 * MapDbParameterToBusinessEntityProperty recognises exactly those eleven names, so the two methods
 * must change together.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStatusChangeHistorySearchSelectionFactory : ISelectionFactory<GetStatusChangeHistorySearchIdentity>,
        IDbToBusinessEntityNameMapper
    {
        public GetStatusChangeHistorySearchSelectionFactory()
        {
        }

        /// <summary>
        /// Construct the select stored procedure command to search the StatusChangeHistory objects.
        /// </summary>
        /// <param name="db">The database object we are talking to.</param>
        /// <param name="domainObject">The search criteria, paging and sorting.</param>
        public DbCommand ConstructSelectCommand(Database db, GetStatusChangeHistorySearchIdentity domainObject)
        {

            // Unlike the insert and update factories, nullable values are passed straight through
            // without a HasValue branch. An unset int?, long? or DateTime? boxes to a null
            // reference, so the parameter is given a null value.
            DbCommand dbCommand = db.GetStoredProcCommand("GetStatusChangeHistorySearch");
            // domainObject is dereferenced with no null check, so a null identity throws
            // NullReferenceException here.
            db.AddInParameter(dbCommand, "statusChangeHistoryID", DbType.Int32, domainObject.StatusChangeHistoryID);
            db.AddInParameter(dbCommand, "tableName", DbType.String, domainObject.TableName);
            // recordID is declared Int64 to match the long? property; all other numeric criteria
            // are Int32.
            db.AddInParameter(dbCommand, "recordID", DbType.Int64, domainObject.RecordID);
            db.AddInParameter(dbCommand, "fieldName", DbType.String, domainObject.FieldName);
            db.AddInParameter(dbCommand, "oldStatusID", DbType.Int32, domainObject.OldStatusID);
            db.AddInParameter(dbCommand, "newStatusID", DbType.Int32, domainObject.NewStatusID);
            db.AddInParameter(dbCommand, "actionedBy", DbType.String, domainObject.ActionedBy);
            db.AddInParameter(dbCommand, "actionedOn", DbType.DateTime, domainObject.ActionedOn);
            // The paging and ordering inputs are sent unchanged, with no range check; for example,
            // a pageSize of 0 or -5 is passed to the procedure as is.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        /// <summary>
        /// Map Database Parameter fields to Business Entity fields.
        /// </summary>
        /// <param name="dbParameter">Parameter field in database.</param>
        /// <returns>Returns the corresponding field from the BusinessEntity.StatusChangeHistory  class.</returns>
        /// <exception cref="ArgumentException">Raised in the case that an invalid database parameter was provided.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // A C# string switch matches ordinally and case-sensitively, so the lower-camel names
            // added above match. For example, 'pageSize' returns 'PageSize', while
            // 'StatusChangeHistoryID' with a capital S falls to default.
            switch (dbParameter)
            {
                case "statusChangeHistoryID":
                    return "StatusChangeHistoryID";
                case "tableName":
                    return "TableName";
                case "recordID":
                    return "RecordID";
                case "fieldName":
                    return "FieldName";
                case "oldStatusID":
                    return "OldStatusID";
                case "newStatusID":
                    return "NewStatusID";
                case "actionedBy":
                    return "ActionedBy";
                case "actionedOn":
                    return "ActionedOn";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // Any unknown name throws ArgumentException with the rejected name as
                    // ParamName. The message comes from GenericResources.InvalidParameterName.
                    throw new ArgumentException(
                        string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
