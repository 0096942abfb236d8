/*
 * Turns an existing SQCGroup into a command for the UpdateSQCGroup procedure and maps that
 * procedure's parameter names back to entity property names. SQCGroupRepository.Save creates it
 * and, on a SqlException, hands it to HandleSqlException as the mapper. It mirrors
 * SQCGroupInsertFactory except that the group ID goes in as an input identifying the row, and
 * there is no output parameter or follow-up step.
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
    internal class SQCGroupUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SQCGroup>
    {
        #region Construction
        public SQCGroupUpdateFactory()
        {
        }
        #endregion

        #region SQCGroup Update Factory

        public DbCommand ConstructUpdateCommand(Database db, SQCGroup sQCGroup)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateSQCGroup");
            // The ID is sent without a null branch, so the entity must already hold the key of the
            // row to change.
            db.AddInParameter(cmd, "sQCGroupID", DbType.Int64, sQCGroup.SQCGroupID);
            // Empty strings and empty nullable values get the value-less AddInParameter overload,
            // while set ones pass their value; the same test is repeated for every property below.
            if (sQCGroup.GroupName == null)
                db.AddInParameter(cmd, "groupName", DbType.String);
            else
                db.AddInParameter(cmd, "groupName", DbType.String, sQCGroup.GroupName);
            // Nullable value types are tested with HasValue rather than a null comparison; an
            // unset GroupTypeID goes out without a value.
            if (!sQCGroup.GroupTypeID.HasValue)
                db.AddInParameter(cmd, "groupTypeID", DbType.Int32);
            else
                db.AddInParameter(cmd, "groupTypeID", DbType.Int32, sQCGroup.GroupTypeID);
            if (sQCGroup.BelongsTo == null)
                db.AddInParameter(cmd, "belongsTo", DbType.String);
            else
                db.AddInParameter(cmd, "belongsTo", DbType.String, sQCGroup.BelongsTo);
            if (sQCGroup.RecordID == null)
                db.AddInParameter(cmd, "recordID", DbType.String);
            else
                db.AddInParameter(cmd, "recordID", DbType.String, sQCGroup.RecordID);
            if (!sQCGroup.Sequence.HasValue)
                db.AddInParameter(cmd, "sequence", DbType.Int32);
            else
                db.AddInParameter(cmd, "sequence", DbType.Int32, sQCGroup.Sequence);
            if (!sQCGroup.LocationID.HasValue)
                db.AddInParameter(cmd, "locationID", DbType.Int32);
            else
                db.AddInParameter(cmd, "locationID", DbType.Int32, sQCGroup.LocationID);
            if (!sQCGroup.DivisionID.HasValue)
                db.AddInParameter(cmd, "divisionID", DbType.Int16);
            else
                db.AddInParameter(cmd, "divisionID", DbType.Int16, sQCGroup.DivisionID);
            if (!sQCGroup.Active.HasValue)
                db.AddInParameter(cmd, "active", DbType.Boolean);
            else
                db.AddInParameter(cmd, "active", DbType.Boolean, sQCGroup.Active);
            if (!sQCGroup.Flags.HasValue)
                db.AddInParameter(cmd, "flags", DbType.Int32);
            else
                db.AddInParameter(cmd, "flags", DbType.Int32, sQCGroup.Flags);
            // CreatedOn and CreatedBy are sent on update as well, so whatever the entity holds for
            // them is passed to the procedure along with the other fields.
            if (!sQCGroup.CreatedOn.HasValue)
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, sQCGroup.CreatedOn);
            if (sQCGroup.CreatedBy == null)
                db.AddInParameter(cmd, "createdBy", DbType.String);
            else
                db.AddInParameter(cmd, "createdBy", DbType.String, sQCGroup.CreatedBy);
            if (!sQCGroup.LastUpdatedOn.HasValue)
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, sQCGroup.LastUpdatedOn);
            if (sQCGroup.LastUpdatedBy == null)
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, sQCGroup.LastUpdatedBy);
            // Returned unexecuted for the caller to run; a concurrency error raised by the
            // procedure is turned into ConcurrencyViolationException by HandleSqlException, not
            // here.
            return cmd;
        }

        /// <summary>
        /// Accepts the same fourteen names as the insert mapper, here all inputs;
        /// HandleSqlException feeds it the part of the first error message before its first colon,
        /// so "flags:..." becomes Flags.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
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
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                // A name outside the list throws ArgumentException, which then surfaces from
                // HandleSqlException in place of a RepositoryValidationException.
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
