/*
 * Turns a Batch into an "UpdateBatch" stored-procedure command, and maps that command's parameter
 * names back to Batch property names. ConstructUpdateCommand adds one input parameter per Batch
 * field. It attaches the value where there is one, and a parameter with no value where a reference
 * is null or a nullable has no value. MapDbParameterToBusinessEntityProperty is the reverse lookup
 * over the same names. The two methods share no state; they agree only because each writes out the
 * names by hand, so a renamed or added parameter must be changed in both.
 */
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields, so one instance can build commands for any number of Batch objects; each
    /// call asks db for a fresh command and leaves no trace on the factory.
    /// </summary>
    internal class BatchUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Batch>
    {
        #region Public Methods

        /// <summary>
        /// Each parameter name must match the stored procedure's parameter exactly. A misspelt or
        /// missing one is not caught here; it only surfaces when the caller executes the command.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, Batch batch)
        {
            // Nothing is executed here; db only creates the command object, and the caller runs it
            // against whatever database db was set up for.
            DbCommand cmd = db.GetStoredProcCommand("UpdateBatch");

            // BatchID and LocationID, like StatusID and BatchStartDate below, are passed with no
            // null check, so whatever the property holds is sent as is. A null batch fails at this
            // line with NullReferenceException.
            db.AddInParameter(cmd, "batchID", DbType.Int64, batch.BatchID);
            db.AddInParameter(cmd, "locationID", DbType.Int32, batch.LocationID);

            // This is the pattern for every optional string from here on. When the string is null,
            // the overload without a value is called, so the parameter is still declared rather
            // than left off the command. Otherwise the string is attached: Prefix = "AB" sends
            // "AB", while Prefix = null sends the parameter with no value.
            if (batch.Prefix == null)
                db.AddInParameter(cmd, "prefix", DbType.String);
            else
                db.AddInParameter(cmd, "prefix", DbType.String, batch.Prefix);

            if (batch.Name == null)
                db.AddInParameter(cmd, "name", DbType.String);
            else
                db.AddInParameter(cmd, "name", DbType.String, batch.Name);

            db.AddInParameter(cmd, "statusID", DbType.Int32, batch.StatusID);
            db.AddInParameter(cmd, "batchStartDate", DbType.DateTime, batch.BatchStartDate);

            // Nullable value types test HasValue instead of comparing with null. When a value is
            // present the nullable itself is passed, and boxing a Nullable<DateTime> that has a
            // value yields a plain boxed DateTime.
            if (!batch.BatchFinishDate.HasValue)
                db.AddInParameter(cmd, "batchFinishDate", DbType.DateTime);
            else
                db.AddInParameter(cmd, "batchFinishDate", DbType.DateTime, batch.BatchFinishDate);

            if (!batch.BatchSize.HasValue)
                db.AddInParameter(cmd, "batchSize", DbType.Int32);
            else
                db.AddInParameter(cmd, "batchSize", DbType.Int32, batch.BatchSize);

            if (batch.Description == null)
                db.AddInParameter(cmd, "description", DbType.String);
            else
                db.AddInParameter(cmd, "description", DbType.String, batch.Description);

            if (batch.Comment == null)
                db.AddInParameter(cmd, "comment", DbType.String);
            else
                db.AddInParameter(cmd, "comment", DbType.String, batch.Comment);

            if (batch.CreatedBy == null)
                db.AddInParameter(cmd, "createdBy", DbType.String);
            else
                db.AddInParameter(cmd, "createdBy", DbType.String, batch.CreatedBy);

            if (!batch.CreatedOn.HasValue)
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, batch.CreatedOn);

            if (batch.LastModifiedBy == null)
                db.AddInParameter(cmd, "lastModifiedBy", DbType.String);
            else
                db.AddInParameter(cmd, "lastModifiedBy", DbType.String, batch.LastModifiedBy);

            if (!batch.LastModifiedOn.HasValue)
                db.AddInParameter(cmd, "lastModifiedOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "lastModifiedOn", DbType.DateTime, batch.LastModifiedOn);

            if (!batch.Flag.HasValue)
                db.AddInParameter(cmd, "flag", DbType.Int32);
            else
                db.AddInParameter(cmd, "flag", DbType.Int32, batch.Flag);

            if (!batch.Active.HasValue)
                db.AddInParameter(cmd, "active", DbType.Boolean);
            else
                db.AddInParameter(cmd, "active", DbType.Boolean, batch.Active);

            if (!batch.TemplateBatchID.HasValue)
                db.AddInParameter(cmd, "templateBatchID", DbType.Int64);
            else
                db.AddInParameter(cmd, "templateBatchID", DbType.Int64, batch.TemplateBatchID);

            if (!batch.ReceivedOn.HasValue)
                db.AddInParameter(cmd, "receivedOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "receivedOn", DbType.DateTime, batch.ReceivedOn);

            if (batch.ReceivedBy == null)
                db.AddInParameter(cmd, "receivedBy", DbType.String);
            else
                db.AddInParameter(cmd, "receivedBy", DbType.String, batch.ReceivedBy);

            if (!batch.ApprovedOn.HasValue)
                db.AddInParameter(cmd, "approvedOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "approvedOn", DbType.DateTime, batch.ApprovedOn);

            if (batch.ApprovedBy == null)
                db.AddInParameter(cmd, "approvedBy", DbType.String);
            else
                db.AddInParameter(cmd, "approvedBy", DbType.String, batch.ApprovedBy);

            if (!batch.ReportedOn.HasValue)
                db.AddInParameter(cmd, "reportedOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "reportedOn", DbType.DateTime, batch.ReportedOn);

            if (batch.ReportedBy == null)
                db.AddInParameter(cmd, "reportedBy", DbType.String);
            else
                db.AddInParameter(cmd, "reportedBy", DbType.String, batch.ReportedBy);

            if (!batch.CancelledOn.HasValue)
                db.AddInParameter(cmd, "cancelledOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "cancelledOn", DbType.DateTime, batch.CancelledOn);

            if (batch.CancelledBy == null)
                db.AddInParameter(cmd, "cancelledBy", DbType.String);
            else
                db.AddInParameter(cmd, "cancelledBy", DbType.String, batch.CancelledBy);

            if (batch.LockedBy == null)
                db.AddInParameter(cmd, "lockedBy", DbType.String);
            else
                db.AddInParameter(cmd, "lockedBy", DbType.String, batch.LockedBy);

            if (!batch.IsLocked.HasValue)
                db.AddInParameter(cmd, "isLocked", DbType.Boolean);
            else
                db.AddInParameter(cmd, "isLocked", DbType.Boolean, batch.IsLocked);

            if (!batch.LockedOn.HasValue)
                db.AddInParameter(cmd, "lockedOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "lockedOn", DbType.DateTime, batch.LockedOn);

            // This is the only parameter name that starts with a capital letter.
            if (!batch.NoOfInstruments.HasValue)
                db.AddInParameter(cmd, "NoOfInstruments", DbType.Int32);
            else
                db.AddInParameter(cmd, "NoOfInstruments", DbType.Int32, batch.NoOfInstruments);

            // The decimal quantities from here on are declared as DbType.Currency, which the
            // framework defines with accuracy to a ten-thousandth of a unit. A value such as
            // 12.34567 therefore cannot travel exactly; the reader factories read these columns
            // back with GetDecimal.
            if (!batch.TargetWeight.HasValue)
                db.AddInParameter(cmd, "targetWeight", DbType.Currency);
            else
                db.AddInParameter(cmd, "targetWeight", DbType.Currency, batch.TargetWeight);

            if (!batch.Tolerance.HasValue)
                db.AddInParameter(cmd, "tolerance", DbType.Currency);
            else
                db.AddInParameter(cmd, "tolerance", DbType.Currency, batch.Tolerance);

            // Unlike Active and IsLocked, this Boolean has no HasValue branch, so it is always
            // sent with the property's value.
            db.AddInParameter(cmd, "isTargetWeightRange", DbType.Boolean, batch.IsTargetWeightRange);

            if (!batch.MinTargetWeight.HasValue)
                db.AddInParameter(cmd, "minTargetWeight", DbType.Currency);
            else
                db.AddInParameter(cmd, "minTargetWeight", DbType.Currency, batch.MinTargetWeight);

            if (!batch.MaxTargetWeight.HasValue)
                db.AddInParameter(cmd, "maxTargetWeight", DbType.Currency);
            else
                db.AddInParameter(cmd, "maxTargetWeight", DbType.Currency, batch.MaxTargetWeight);

            if (!batch.TargetVolume.HasValue)
                db.AddInParameter(cmd, "targetVolume", DbType.Currency);
            else
                db.AddInParameter(cmd, "targetVolume", DbType.Currency, batch.TargetVolume);

            // The name is spelled "qCVolume", with a lower-case q and an upper-case C. The mapper
            // below uses the same spelling, so the two must change together.
            if (!batch.QCVolume.HasValue)
                db.AddInParameter(cmd, "qCVolume", DbType.Currency);
            else
                db.AddInParameter(cmd, "qCVolume", DbType.Currency, batch.QCVolume);

            if (batch.VolumeTestItem == null)
                db.AddInParameter(cmd, "volumeTestItem", DbType.String);
            else
                db.AddInParameter(cmd, "volumeTestItem", DbType.String, batch.VolumeTestItem);

            if (!batch.CatchWeight.HasValue)
                db.AddInParameter(cmd, "catchWeight", DbType.Currency);
            else
                db.AddInParameter(cmd, "catchWeight", DbType.Currency, batch.CatchWeight);

            if (!batch.CatchWeightUnitID.HasValue)
                db.AddInParameter(cmd, "catchWeightUnitID", DbType.Int32);
            else
                db.AddInParameter(cmd, "catchWeightUnitID", DbType.Int32, batch.CatchWeightUnitID);

            if (batch.Value1 == null)
                db.AddInParameter(cmd, "value1", DbType.String);
            else
                db.AddInParameter(cmd, "value1", DbType.String, batch.Value1);

            if (batch.Value2 == null)
                db.AddInParameter(cmd, "value2", DbType.String);
            else
                db.AddInParameter(cmd, "value2", DbType.String, batch.Value2);

            if (batch.Value3 == null)
                db.AddInParameter(cmd, "value3", DbType.String);
            else
                db.AddInParameter(cmd, "value3", DbType.String, batch.Value3);

            // The returned command has every parameter attached but has not run; the caller owns
            // it from here, including executing and disposing it.
            return cmd;
        }

        /// <summary>
        /// Reverse lookup from a name used in ConstructUpdateCommand to the matching Batch
        /// property. The switch compares strings ordinally and case-sensitively, so "qCVolume"
        /// returns "QCVolume", while "QCVolume" or "batchid" throws. A null argument matches no
        /// case, reaches the throw and raises the same ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every result is the parameter name with its first letter upper-cased, e.g.
            // "catchWeightUnitID" gives "CatchWeightUnitID". The pairs are listed rather than
            // derived, so a new parameter needs its own case here.
            switch (dbParameter)
            {
                case "batchID":
                    return "BatchID";
                case "locationID":
                    return "LocationID";
                case "prefix":
                    return "Prefix";
                case "name":
                    return "Name";
                case "statusID":
                    return "StatusID";
                case "batchStartDate":
                    return "BatchStartDate";
                case "batchFinishDate":
                    return "BatchFinishDate";
                case "batchSize":
                    return "BatchSize";
                case "description":
                    return "Description";
                case "comment":
                    return "Comment";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastModifiedBy":
                    return "LastModifiedBy";
                case "lastModifiedOn":
                    return "LastModifiedOn";
                case "flag":
                    return "Flag";
                case "active":
                    return "Active";
                case "templateBatchID":
                    return "TemplateBatchID";
                case "receivedOn":
                    return "ReceivedOn";
                case "receivedBy":
                    return "ReceivedBy";
                case "approvedOn":
                    return "ApprovedOn";
                case "approvedBy":
                    return "ApprovedBy";
                case "reportedOn":
                    return "ReportedOn";
                case "reportedBy":
                    return "ReportedBy";
                case "cancelledOn":
                    return "CancelledOn";
                case "cancelledBy":
                    return "CancelledBy";
                case "lockedBy":
                    return "LockedBy";
                case "isLocked":
                    return "IsLocked";
                case "lockedOn":
                    return "LockedOn";
                case "targetWeight":
                    return "TargetWeight";
                case "tolerance":
                    return "Tolerance";
                case "isTargetWeightRange":
                    return "IsTargetWeightRange";
                case "minTargetWeight":
                    return "MinTargetWeight";
                case "maxTargetWeight":
                    return "MaxTargetWeight";
                case "targetVolume":
                    return "TargetVolume";
                case "qCVolume":
                    return "QCVolume";
                case "volumeTestItem":
                    return "VolumeTestItem";
                case "catchWeight":
                    return "CatchWeight";
                case "catchWeightUnitID":
                    return "CatchWeightUnitID";
                case "value1":
                    return "Value1";
                case "value2":
                    return "Value2";
                case "value3":
                    return "Value3";
                // NoOfInstruments already starts upper-case, so it maps to itself; where a case
                // sits in the switch has no effect on the lookup.
                case "NoOfInstruments":
                    return "NoOfInstruments";
            }
            // Any name that is not listed above lands here. The message
            // comes from a resource string formatted with no arguments, and the parameter name
            // goes in as the exception's paramName.
            throw (new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter));
        }
        #endregion
    }

}
