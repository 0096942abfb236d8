/*
 * Builds the GetObjectDataHistorySearch stored procedure command from a
 * GetObjectDataHistorySearchIdentity, and maps that procedure's parameter names back to property
 * names. The repository creates it and passes it to Find together with
 * GetObjectDataHistorySearchFactory, which reads the rows. If the call raises a SqlException, the
 * repository hands it to HandleSqlException as the name mapper.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetObjectDataHistorySearchSelectionFactory : ISelectionFactory<GetObjectDataHistorySearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetObjectDataHistorySearchSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetObjectDataHistorySearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetObjectDataHistorySearch");

            // Each identity property becomes one input parameter with the same name in camel case,
            // thirteen in all, in the order the identity's constructor takes them.
            db.AddInParameter(command, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(command, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(command, "fieldName", DbType.String, domainObject.FieldName);
            db.AddInParameter(command, "fieldDataType", DbType.Int32, domainObject.FieldDataType);
            db.AddInParameter(command, "fieldValue", DbType.String, domainObject.FieldValue);
            db.AddInParameter(command, "reason", DbType.String, domainObject.Reason);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "createdFrom", DbType.String, domainObject.CreatedFrom);
            db.AddInParameter(command, "createdOn", DbType.DateTime, domainObject.CreatedOn);
            db.AddInParameter(command, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive and uses the exact names added above. For example,
            // HandleSqlException splits an error message starting 'createdOn:' at the colon, and
            // 'createdOn' comes back as 'CreatedOn'; 'CreatedOn' itself would throw.
            switch (dbParameter)
            {
                case "belongsTo": return "BelongsTo";
                case "recordID": return "RecordID";
                case "fieldName": return "FieldName";
                case "fieldDataType": return "FieldDataType";
                case "fieldValue": return "FieldValue";
                case "reason": return "Reason";
                case "flags": return "Flags";
                case "createdFrom": return "CreatedFrom";
                case "createdOn": return "CreatedOn";
                case "createdBy": return "CreatedBy";
                case "currentPage": return "CurrentPage";
                case "pageSize": return "PageSize";
                case "sortBy": return "SortBy";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
