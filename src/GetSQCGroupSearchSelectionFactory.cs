/*
 * Turns a GetSQCGroupSearchIdentity into a command for the GetSQCGroupSearch stored procedure,
 * copying its filter, paging and sort values into thirteen input parameters. The mapper translates
 * those same parameter names back to entity property names; SQCGroupRepository.HandleSqlException
 * uses it to name the property in a RepositoryValidationException when the procedure reports a
 * validation error.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSQCGroupSearchSelectionFactory : ISelectionFactory<GetSQCGroupSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Construction
        public GetSQCGroupSearchSelectionFactory()
        {
        }
        #endregion

        public DbCommand ConstructSelectCommand(Database db, GetSQCGroupSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetSQCGroupSearch");
            // Unlike the insert and update factories, no branch for missing values is made here;
            // each identity value is passed straight through.
            db.AddInParameter(cmd, "sQCGroupID", DbType.Int64, domainObject.SQCGroupID);
            db.AddInParameter(cmd, "groupName", DbType.String, domainObject.GroupName);
            db.AddInParameter(cmd, "groupTypeID", DbType.Int32, domainObject.GroupTypeID);
            db.AddInParameter(cmd, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(cmd, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(cmd, "sequence", DbType.Int32, domainObject.Sequence);
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            // Paging and sorting values are sent with the filters in the same call; this factory
            // does no paging of its own.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case-sensitive and expects the exact names used above;
            // HandleSqlException passes the text before the first colon of the server's error
            // message, so a message starting "groupName:" maps to GroupName.
            switch (dbParameter)
            {
                case "sQCGroupID":
                    return "SQCGroupID";
                case "groupName":
                    return "GroupName";
                case "groupTypeID":
                    return "GroupTypeID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "sequence":
                    return "Sequence";
                case "locationID":
                    return "LocationID";
                case "divisionID":
                    return "DivisionID";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";

                // An unlisted name throws ArgumentException, which then escapes from
                // HandleSqlException in place of the validation exception.
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);

            }
        }
    }
}
