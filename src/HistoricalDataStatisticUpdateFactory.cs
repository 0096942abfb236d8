/*
 * Builds the UpdateHistoricalDataStatistic stored procedure call that sends every property of an
 * existing entity, identified by HistoricalDataStatisticID. It also maps the procedure's parameter
 * names back to property names for error reporting. The repository's Save passes this factory to
 * the inherited Save, and uses it as the mapper when a SqlException is translated. Unlike the
 * insert factory, it sends the key as an input and has no output parameter, so nothing is written
 * back to the entity.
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

    internal class HistoricalDataStatisticUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<HistoricalDataStatistic>
    {
        /// <summary>
        /// All properties are sent on every call, not only changed ones, so a property left unset
        /// on the entity reaches the procedure as null rather than being omitted.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, HistoricalDataStatistic historicalDataStatistic)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateHistoricalDataStatistic");
            
            // The key, HistoricalDataID and ResultID are passed without a null branch. The key
            // must already be set, for example from a row read earlier, since this command does
            // not create one.
            db.AddInParameter(command, "historicalDataStatisticID", DbType.Int64, historicalDataStatistic.HistoricalDataStatisticID);
            db.AddInParameter(command, "historicalDataID", DbType.Int64, historicalDataStatistic.HistoricalDataID);
            db.AddInParameter(command, "resultID", DbType.Int64, historicalDataStatistic.ResultID);
            // Strings are tested for null and nullables with HasValue; either way the parameter is
            // added exactly once, with null when absent, so the parameter list is the same
            // whichever properties are set.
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
            // A ResultEntry of 0 has a value and is sent as 0; only an empty nullable is sent as
            // null.
            if (!historicalDataStatistic.ResultEntry.HasValue)
            {
                db.AddInParameter(command, "resultEntry", DbType.Decimal, null);
            }
            else
            {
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
                // The HasValue check has already passed, so the boxed nullable carries its
                // underlying int.
                db.AddInParameter(command, "flags", DbType.Int32, historicalDataStatistic.Flags);
            }
            // Audit fields are copied from the entity as they are; this factory stamps no current
            // time or user, so a stale LastUpdatedOn on the entity is sent unchanged.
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

            // The command carries only input parameters, so after it runs there is no value to
            // copy back to the entity.
            return command;
        }

        /// <summary>
        /// Same table as the insert factory's mapper, including historicalDataStatisticID, which is
        /// an input here. For example, an error naming flags maps to Flags; an unlisted name throws
        /// ArgumentException with that name as the parameter name.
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
