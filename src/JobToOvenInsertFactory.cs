/*
 * Builds the InsertJobToOven stored-procedure call from a JobToOven and reads back the id the
 * database gives the new row. ConstructInsertCommand sends the job and oven ids plus the optional
 * details, and declares jobToOvenID as an output parameter. SetNewID reads that output after the
 * command has run and writes it onto the same JobToOven. The name mapper lets validation messages
 * from the database be reported against JobToOven property names.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobToOvenInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobToOven>
    {
        public JobToOvenInsertFactory() { }

        #region IInsertFactory<JobToOven> Members

        /// <summary>
        /// JobID and OvenID are always sent with their values. Each of the other fields is tested
        /// for null first.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, JobToOven jobToOven)
        {
            DbCommand comm = db.GetStoredProcCommand("InsertJobToOven");
            db.AddInParameter(comm, "jobID", DbType.Int64, jobToOven.JobID);
            db.AddInParameter(comm, "ovenID", DbType.Int32, jobToOven.OvenID);

            // A null property still gets a parameter, added without a value. The procedure
            // therefore always receives all seven optional parameters, whichever ones are empty.
            if (jobToOven.StartDate == null)
            {
                db.AddInParameter(comm, "startDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(comm, "startDate", DbType.DateTime, jobToOven.StartDate);
            }
            if (jobToOven.FinishDate == null)
            {
                db.AddInParameter(comm, "finishDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(comm, "finishDate", DbType.DateTime, jobToOven.FinishDate);
            }
            // Temperature and its unit are separate parameters, so either can be null
            // independently of the other.
            if (jobToOven.Temperature == null)
            {
                db.AddInParameter(comm, "temperature", DbType.Int32);
            }
            else
            {
                db.AddInParameter(comm, "temperature", DbType.Int32, jobToOven.Temperature);
            }
            if (jobToOven.TemperatureUnitID == null)
            {
                db.AddInParameter(comm, "temperatureUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(comm, "temperatureUnitID", DbType.Int32, jobToOven.TemperatureUnitID);
            }
            if (jobToOven.TrayNo == null)
            {
                db.AddInParameter(comm, "trayNo", DbType.String);
            }
            else
            {
                db.AddInParameter(comm, "trayNo", DbType.String, jobToOven.TrayNo);
            }
            if (jobToOven.ThermometerUsed == null)
            {
                db.AddInParameter(comm, "thermometerUsed", DbType.String);
            }
            else
            {
                db.AddInParameter(comm, "thermometerUsed", DbType.String, jobToOven.ThermometerUsed);
            }
            if (jobToOven.ThePot == null)
            {
                db.AddInParameter(comm, "thePot", DbType.String);
            }
            else
            {
                db.AddInParameter(comm, "thePot", DbType.String, jobToOven.ThePot);
            }

            // The output parameter is sized at four bytes for the 32-bit id. It only holds a value
            // once the command has executed.
            db.AddOutParameter(comm, "jobToOvenID", DbType.Int32, 4); // sizeof(Int32)
            return comm;
        }

        /// <summary>
        /// Call this only after the command from ConstructInsertCommand has executed. Before that,
        /// the output parameter holds no id to copy.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, JobToOven jobToOven)
        {
            // The unboxing cast to Int32 throws InvalidCastException if the procedure leaves the
            // output as database null.
            int jobToOvenID = (Int32)db.GetParameterValue(command, "JobToOvenID");
            jobToOven.JobToOvenID = jobToOvenID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Accepts the ten parameter names the insert command uses, the output jobToOvenID
        /// included. Each returns the property name with its first letter capitalised, and any
        /// other name throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobToOvenID":
                    return "JobToOvenID";
                case "jobID":
                    return "JobID";
                case "ovenID":
                    return "OvenID";
                case "startDate":
                    return "StartDate";
                case "finishDate":
                    return "FinishDate";
                case "temperature":
                    return "Temperature";
                case "temperatureUnitID":
                    return "TemperatureUnitID";
                case "trayNo":
                    return "TrayNo";
                case "thermometerUsed":
                    return "ThermometerUsed";
                case "thePot":
                    return "ThePot";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
