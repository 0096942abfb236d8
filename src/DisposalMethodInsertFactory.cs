/*
 * Builds the stored-procedure command that inserts one DisposalMethod, and afterwards copies the
 * database-assigned ID back onto the entity. ConstructInsertCommand adds one input parameter per
 * entity property plus an Int32 output parameter for the new key. SetNewID is meant to run only
 * after that command has executed, because it reads the output parameter.
 * MapDbParameterToBusinessEntityProperty lets the repository turn a parameter name found in a
 * database validation error into the matching entity property name.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements both the insert contract and the name mapper, so one instance can both build the
    /// command and translate error messages when the insert fails.
    /// </summary>
    internal sealed class DisposalMethodInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod >
    {
        public DisposalMethodInsertFactory()
        { }

        /// <summary>
        /// Parameter names here are the names the "InsertDisposalMethod" procedure is called with,
        /// and MapDbParameterToBusinessEntityProperty must list the same names. If a parameter is
        /// renamed in one place, validation errors for it will no longer map.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod disposalMethod)
        {
            DbCommand command = db.GetStoredProcCommand("InsertDisposalMethod");

            // Reference-typed strings are checked against null. On null, the overload without a
            // value is used, so the parameter is still declared but no value is given.
            if (disposalMethod.DisposalMethodCode == null)
                db.AddInParameter(command, "disposalMethodCode", DbType.String);
            else
                db.AddInParameter(command, "disposalMethodCode", DbType.String, disposalMethod.DisposalMethodCode);

            if (disposalMethod.DisposalMethodDescription == null)
                db.AddInParameter(command, "disposalMethodDescription", DbType.String);
            else
                db.AddInParameter(command, "disposalMethodDescription", DbType.String, disposalMethod.DisposalMethodDescription);

            // Active has no null branch and is always sent with the entity's current value.
            db.AddInParameter(command, "active", DbType.Boolean, disposalMethod.Active);
            
            // Nullable value-type properties use HasValue to pick the overload. DivisionID is
            // declared Int16, matching the GetInt16 used when DisposalMethod rows are read back.
            if (!disposalMethod.DivisionID.HasValue)
                db.AddInParameter(command, "divisionID", DbType.Int16);
            else
                db.AddInParameter(command, "divisionID", DbType.Int16, disposalMethod.DivisionID);
            
            if (!disposalMethod.LocationID.HasValue)
                db.AddInParameter(command, "locationID", DbType.Int32);
            else
                db.AddInParameter(command, "locationID", DbType.Int32, disposalMethod.LocationID);
            
            if (!disposalMethod.Flags.HasValue)
                db.AddInParameter(command, "flags", DbType.Int32);
            else
                db.AddInParameter(command, "flags", DbType.Int32, disposalMethod.Flags);
            
            // The audit columns CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are supplied
            // by the caller here; this method sets none of them itself.
            if (!disposalMethod.CreatedOn.HasValue)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, disposalMethod.CreatedOn);

            if (disposalMethod.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, disposalMethod.CreatedBy);

            if (!disposalMethod.LastUpdatedOn.HasValue)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, disposalMethod.LastUpdatedOn);

            if (disposalMethod.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, disposalMethod.LastUpdatedBy);

            // Add Output Parameters

            db.AddOutParameter(command, "disposalMethodID", DbType.Int32, 4);

            // The command is returned unexecuted; running it is left to the caller, and the output
            // parameter stays empty until then.
            return command;
        }
         
        /// <summary>
        /// Must be called after the command from ConstructInsertCommand has executed on the same
        /// DbCommand instance, or the output value is not yet populated.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod disposalMethod)
        {
            // The value is unboxed directly to int, so a DBNull in the output parameter would
            // throw InvalidCastException rather than leave the ID unset.
            int disposalMethodID = (int)db.GetParameterValue(command, "DisposalMethodID");
            disposalMethod.DisposalMethodID = disposalMethodID;
        }

        /// <summary>
        /// Example: a validation error naming "disposalMethodCode" maps to "DisposalMethodCode".
        /// The match is exact and case-sensitive. "disposalMethodID" is included even though it is
        /// the output parameter.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "disposalMethodID":
                    return "DisposalMethodID";
                case "disposalMethodCode":
                    return "DisposalMethodCode";
                case "disposalMethodDescription":
                    return "DisposalMethodDescription";
                case "active":
                    return "Active";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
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
                // Any name not in the list throws ArgumentException with the unrecognised name as
                // the parameter name, so an unmapped name in an error message surfaces as this
                // exception instead of a validation exception.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
