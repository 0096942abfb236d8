/*
 * Turns an SQCGroup into a command for the InsertSQCGroup procedure and afterwards copies the
 * database-assigned key back onto the entity. ConstructInsertCommand runs first; SetNewID may run
 * only after that command has executed, because it reads the output parameter the first method
 * declares. For each nullable property the code adds a parameter without a value when the property
 * is empty and with the value otherwise. The mapper lets SQCGroupRepository.HandleSqlException
 * turn a parameter name in a validation error back into a property name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SQCGroupInsertFactory : IInsertFactory<SQCGroup>, IDbToBusinessEntityNameMapper
    {
        public SQCGroupInsertFactory()
        {
        }

        #region SQCGroup Insert Factory
        public DbCommand ConstructInsertCommand(Database db, SQCGroup sQCGroup)
        {
            // The group's own ID is not sent as input: it is declared as an output parameter at
            // the end, to be filled in when the procedure runs.
            DbCommand cmd = db.GetStoredProcCommand("InsertSQCGroup");
            // Reference-typed strings are tested against null, while value types below use
            // HasValue; both choose the overload of AddInParameter that takes no value.
            if (sQCGroup.GroupName == null)
                db.AddInParameter(cmd, "groupName", DbType.String);
            else
                db.AddInParameter(cmd, "groupName", DbType.String, sQCGroup.GroupName);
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
            // The audit fields are taken from the entity like any other property; nothing here
            // fills in the current time or user.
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
            // Declared as a 64-bit output with size 8, the byte width of an Int64, matching the
            // long that SetNewID casts it to.
            db.AddOutParameter(cmd, "sQCGroupID", DbType.Int64, 8);
            return cmd;
        }

        public void SetNewID(Database db, DbCommand command, SQCGroup sQCGroup)
        {
            // The cast unboxes directly to long, so the output value must come back as a boxed
            // Int64; a database null result would fail here instead of leaving the ID unset.
            long newlyInsertedId = (long)db.GetParameterValue(command, "SQCGroupID");
            sQCGroup.SQCGroupID = newlyInsertedId;
        }

        /// <summary>
        /// Covers the fourteen names used above, output parameter included; an error message whose
        /// text before the first colon is, say, "recordID" is reported against RecordID.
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

                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);

            }
        }
        #endregion
    }
}
