/*
 * Builds the InsertHistoricalDataStatistic stored procedure call from an entity, then reads back
 * the key the database assigned. The repository's Add passes this factory to the inherited Add.
 * ConstructInsertCommand's command has to run before SetNewID can read the output parameter. Every
 * entity property except HistoricalDataStatisticID becomes an input parameter, and the key returns
 * through an output parameter. The mapper turns parameter names named in raised SQL errors into
 * property names for RepositoryValidationException.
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
    // Private implementations ---------------------------------------------

    internal sealed class HistoricalDataStatisticInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<HistoricalDataStatistic>
    {
        /// <summary>
        /// The entity's HistoricalDataStatisticID is not sent as an input, since it comes back as
        /// output. HistoricalDataID and ResultID are passed straight through. Every other property
        /// goes through a branch that sends null when the string is null or the nullable is empty.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, HistoricalDataStatistic historicalDataStatistic)
        {
            DbCommand command = db.GetStoredProcCommand("InsertHistoricalDataStatistic");

            db.AddInParameter(command, "historicalDataID", DbType.Int64, historicalDataStatistic.HistoricalDataID);
            db.AddInParameter(command, "resultID", DbType.Int64, historicalDataStatistic.ResultID);

            // Either branch adds jobName exactly once, so the parameter is always present on the
            // command; a null name is sent as a null value rather than left off.
            if (historicalDataStatistic.JobName == null)
            {
                db.AddInParameter(command, "jobName", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "jobName", DbType.String, historicalDataStatistic.JobName);
            }
            if (historicalDataStatistic.SampleName == null)
            {
                db.AddInParameter(command, "sampleName", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "sampleName", DbType.String, historicalDataStatistic.SampleName);
            }
            // Nullable value types are tested with HasValue, so an entry of 0 is a real value and
            // is sent as 0; only an empty nullable becomes null.
            if (!historicalDataStatistic.ResultEntry.HasValue)
            {
                db.AddInParameter(command, "resultEntry", DbType.Decimal, null);
            }
            else
            {
                // The nullable itself is passed rather than its Value; having a value in this
                // branch, it boxes to the plain decimal.
                db.AddInParameter(command, "resultEntry", DbType.Decimal, historicalDataStatistic.ResultEntry);
            }
            if (!historicalDataStatistic.ResultOrignalUnitID.HasValue)
            {
                db.AddInParameter(command, "resultOrignalUnitID", DbType.Int32, null);
            }
            else
            {
                db.AddInParameter(command, "resultOrignalUnitID", DbType.Int32, historicalDataStatistic.ResultOrignalUnitID);
            }
            if (historicalDataStatistic.ResultFormatedEntry == null)
            {
                db.AddInParameter(command, "resultFormatedEntry", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "resultFormatedEntry", DbType.String, historicalDataStatistic.ResultFormatedEntry);
            }
            if (!historicalDataStatistic.ResultReportedUnitID.HasValue)
            {
                db.AddInParameter(command, "resultReportedUnitID", DbType.Int32, null);
            }
            else
            {
                db.AddInParameter(command, "resultReportedUnitID", DbType.Int32, historicalDataStatistic.ResultReportedUnitID);
            }
            if (historicalDataStatistic.ResultRepFormatedEntry == null)
            {
                db.AddInParameter(command, "resultRepFormatedEntry", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "resultRepFormatedEntry", DbType.String, historicalDataStatistic.ResultRepFormatedEntry);
            }
            if (historicalDataStatistic.ConvertedEntry == null)
            {
                db.AddInParameter(command, "convertedEntry", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "convertedEntry", DbType.String, historicalDataStatistic.ConvertedEntry);
            }
            if (!historicalDataStatistic.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32, null);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, historicalDataStatistic.Flags);
            }
            // CreatedOn and LastUpdatedOn are taken from the entity as supplied; no current time
            // is filled in here, so an unset date reaches the procedure as null.
            if (!historicalDataStatistic.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, null);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, historicalDataStatistic.CreatedOn);
            }
            if (historicalDataStatistic.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, historicalDataStatistic.CreatedBy);
            }
            if (!historicalDataStatistic.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, null);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, historicalDataStatistic.LastUpdatedOn);
            }
            if (historicalDataStatistic.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, historicalDataStatistic.LastUpdatedBy);
            }

            // Output parameter for the new key; the size 8 is the byte width of a 64-bit integer,
            // matching DbType.Int64.
            db.AddOutParameter(command, "historicalDataStatisticID", DbType.Int64, 8);
            return command;
        }

        /// <summary>
        /// Output parameters hold their result only after the command has executed, so this must
        /// run after execution. The value is unboxed straight to long, and it overwrites whatever
        /// key the entity already had.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, HistoricalDataStatistic historicalDataStatistic)
        {
            long historicalDataStatisticID = (long)db.GetParameterValue(command, "HistoricalDataStatisticID");

            historicalDataStatistic.HistoricalDataStatisticID = historicalDataStatisticID;
        }

        /// <summary>
        /// Covers every parameter this command carries, including the output key. For example, an
        /// error naming resultEntry maps to ResultEntry; unknown names throw ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "historicalDataStatisticID":
                    return "HistoricalDataStatisticID";
                case "historicalDataID":
                    return "HistoricalDataID";
                case "resultID":
                    return "ResultID";
                case "jobName":
                    return "JobName";
                case "sampleName":
                    return "SampleName";
                case "resultEntry":
                    return "ResultEntry";
                case "resultOrignalUnitID":
                    return "ResultOrignalUnitID";
                case "resultFormatedEntry":
                    return "ResultFormatedEntry";
                case "resultReportedUnitID":
                    return "ResultReportedUnitID";
                case "resultRepFormatedEntry":
                    return "ResultRepFormatedEntry";
                case "convertedEntry":
                    return "ConvertedEntry";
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
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
