/*
 * Builds the "InsertPrepLog" stored-procedure command from a PrepLog, reads back the key the
 * database assigns, and maps the procedure's parameter names to PrepLog property names. SetNewID
 * reads the output parameter declared in ConstructInsertCommand, so it only has a value to read
 * after that command has been executed. When the procedure reports a validation error, the
 * repository hands the offending parameter name to MapDbParameterToBusinessEntityProperty.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class PrepLogInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.PrepLog>
    {
        #region IInsertFactory<PrepLog> Members

        public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.PrepLog prepLog)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertPrepLog");

            // Each optional value takes one of two branches. A null declares the parameter through
            // the overload without a value; otherwise the value is passed. For example, a null
            // CreatedBy still adds a createdBy parameter, just with no value supplied, so the
            // parameter name is sent either way.
            if (prepLog.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, prepLog.CreatedBy);
            }

            if (prepLog.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, prepLog.CreatedOn);
            }

            // JobID, LocationID and PrepLogDate are passed without a null check, so they reach the
            // procedure as they are.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, prepLog.JobID);

            if (prepLog.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, prepLog.LastUpdatedBy);
            }

            if (prepLog.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, prepLog.LastUpdatedOn);
            }

            db.AddInParameter(dbCommand, "locationID", DbType.Int32, prepLog.LocationID);

            if (prepLog.MillsID == null)
            {
                db.AddInParameter(dbCommand, "millsID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "millsID", DbType.Int32, prepLog.MillsID);
            }

            db.AddInParameter(dbCommand, "prepLogDate", DbType.DateTime, prepLog.PrepLogDate);

            // Declared as an output parameter so the procedure can hand back the key it assigns;
            // SetNewID reads it by this name.
            db.AddOutParameter(dbCommand, "prepLogID", DbType.Int32, prepLog.PrepLogID);

            if (prepLog.SubJobID == null)
            {
                db.AddInParameter(dbCommand, "subJobID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "subJobID", DbType.Int64, prepLog.SubJobID);
            }

            if (prepLog.Value == null)
            {
                db.AddInParameter(dbCommand, "value", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "value", DbType.Int32, prepLog.Value);
            }

            if (prepLog.CostCode == null)
            {
                db.AddInParameter(dbCommand, "costCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "costCode", DbType.String, prepLog.CostCode);
            }

            if (prepLog.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, prepLog.Flags);
            }

            return dbCommand;
        }

        /// <summary>
        /// Copies the output key into the same PrepLog that built the command. The cast to int
        /// throws InvalidCastException if the parameter comes back as DBNull.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.PrepLog prepLog)
        {
            int prepLogID = (int)db.GetParameterValue(command, "prepLogID");
            prepLog.PrepLogID = prepLogID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the camel-case names used above to PrepLog property names. For example, a
        /// validation message that starts with "jobID" yields "JobID".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "createdBy":
                    // Map dbParameter named "createdBy" as Property called "CreatedBy";
                    return "CreatedBy";
                case "createdOn":
                    // Map dbParameter named "createdOn" as Property called "CreatedOn";
                    return "CreatedOn";
                case "jobID":
                    // Map dbParameter named "jobID" as Property called "JobID";
                    return "JobID";
                case "lastUpdatedBy":
                    // Map dbParameter named "lastUpdatedBy" as Property called "LastUpdatedBy";
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    // Map dbParameter named "lastUpdatedOn" as Property called "LastUpdatedOn";
                    return "LastUpdatedOn";
                case "locationID":
                    // Map dbParameter named "locationID" as Property called "LocationID";
                    return "LocationID";
                case "millsID":
                    // Map dbParameter named "millsID" as Property called "MillsID";
                    return "MillsID";
                case "prepLogDate":
                    // Map dbParameter named "prepLogDate" as Property called "PrepLogDate";
                    return "PrepLogDate";
                case "subJobID":
                    // Map dbParameter named "subJobID" as Property called "SubJobID";
                    return "SubJobID";
                case "value":
                    // Map dbParameter named "value" as Property called "value";
                    return "value";
                case "costCode":
                    // Map dbParameter named "costCode" as Property called "CostCode";
                    return "CostCode";
                case "flags":
                    // Map dbParameter named "flags" as Property called "Flags";
                    return "Flags";
                // Names with no case, including the output prepLogID, throw ArgumentException with
                // the name as message.
                default:
				throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
