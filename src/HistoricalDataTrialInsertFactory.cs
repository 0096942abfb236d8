/*
 * Builds the InsertHistoricalDataTrial command from a HistoricalDataTrial, reads back the key the
 * procedure generates, and maps the procedure's camelCase parameter names to entity property
 * names. The calls must come in order: ConstructInsertCommand, then execute the returned command,
 * then SetNewID on the same command and entity. SetNewID copies the output key into the entity.
 * HistoricalDataTrialID is never sent as input; it exists on the command only as an output
 * parameter.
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
    internal sealed class HistoricalDataTrialInsertFactory : IDbToBusinessEntityNameMapper
    , IInsertFactory<HistoricalDataTrial>
    {
        /// <summary>
        /// Every entity field except HistoricalDataTrialID and RCount is sent as an input
        /// parameter, in a fixed order ending with the output key. historicalDataTrial must not be
        /// null, since it is read straight away.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, HistoricalDataTrial historicalDataTrial)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertHistoricalDataTrial");
            // historicalDataID, jobTypeID and noOfTrial are added directly from their properties
            // with no null test, unlike every field after them.
            db.AddInParameter(dbCommand, "historicalDataID", DbType.Int64, historicalDataTrial.HistoricalDataID);
            db.AddInParameter(dbCommand, "jobTypeID", DbType.Int32, historicalDataTrial.JobTypeID);
            db.AddInParameter(dbCommand, "noOfTrial", DbType.Int16, historicalDataTrial.NoOfTrial);
            // Each nullable field picks one of two AddInParameter overloads: without a value when
            // the property is empty, with one when it is set. For example, a null FirstResultDate
            // adds firstResultDate as DateTime with no value, while a set date adds it carrying
            // that date.
            if (!historicalDataTrial.FirstResultDate.HasValue)
            {
                db.AddInParameter(dbCommand, "firstResultDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "firstResultDate", DbType.DateTime, historicalDataTrial.FirstResultDate);
            }
            if (!historicalDataTrial.LastResultDate.HasValue)
            {
                db.AddInParameter(dbCommand, "lastResultDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastResultDate", DbType.DateTime, historicalDataTrial.LastResultDate);
            }
            if (!historicalDataTrial.TotalResult.HasValue)
            {
                db.AddInParameter(dbCommand, "totalResult", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "totalResult", DbType.Int32, historicalDataTrial.TotalResult);
            }
            if (!historicalDataTrial.MinResult.HasValue)
            {
                db.AddInParameter(dbCommand, "minResult", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "minResult", DbType.Decimal, historicalDataTrial.MinResult);
            }
            if (!historicalDataTrial.MaxResult.HasValue)
            {
                db.AddInParameter(dbCommand, "maxResult", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "maxResult", DbType.Decimal, historicalDataTrial.MaxResult);
            }
            if (!historicalDataTrial.MinOutlier.HasValue)
            {
                db.AddInParameter(dbCommand, "minOutlier", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "minOutlier", DbType.Decimal, historicalDataTrial.MinOutlier);
            }
            if (!historicalDataTrial.MaxOutlier.HasValue)
            {
                db.AddInParameter(dbCommand, "maxOutlier", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "maxOutlier", DbType.Decimal, historicalDataTrial.MaxOutlier);
            }
            if (!historicalDataTrial.TotalOutlier.HasValue)
            {
                db.AddInParameter(dbCommand, "totalOutlier", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "totalOutlier", DbType.Int32, historicalDataTrial.TotalOutlier);
            }
            if (!historicalDataTrial.STDDev.HasValue)
            {
                db.AddInParameter(dbCommand, "sTDDev", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "sTDDev", DbType.Decimal, historicalDataTrial.STDDev);
            }
            if (!historicalDataTrial.Mean.HasValue)
            {
                db.AddInParameter(dbCommand, "mean", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "mean", DbType.Decimal, historicalDataTrial.Mean);
            }
            if (!historicalDataTrial.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, historicalDataTrial.Flags);
            }
            // CreatedBy is a string, so it is tested against null rather than with HasValue.
            if (historicalDataTrial.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, historicalDataTrial.CreatedBy);
            }
            if (!historicalDataTrial.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, historicalDataTrial.CreatedOn);
            }
            // Size 8 is the byte length of an Int64. After execution this output parameter carries
            // the generated key back, and it is what SetNewID reads.
            db.AddOutParameter(dbCommand, "historicalDataTrialID", DbType.Int64, 8);
            return dbCommand;
        }

        /// <summary>
        /// Must run only after the command from ConstructInsertCommand has executed, because the
        /// key exists only after that. It writes the key into the entity passed in, which should be
        /// the one that was inserted.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, HistoricalDataTrial historicalDataTrial)
        {
            // The unboxing cast needs the parameter value to be a boxed long; a DBNull or any
            // other type throws InvalidCastException.
            long HistoricalDataTrialID = (long)db.GetParameterValue(command, "HistoricalDataTrialID");
            historicalDataTrial.HistoricalDataTrialID = HistoricalDataTrialID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The seventeen cases match the sixteen inputs plus the output key added above.
                // Names compare case-sensitively, so a parameter renamed in ConstructInsertCommand
                // must be renamed here too, or the mapper throws.
                case "historicalDataTrialID":
                    return "HistoricalDataTrialID";
                case "historicalDataID":
                    return "HistoricalDataID";
                case "jobTypeID":
                    return "JobTypeID";
                case "noOfTrial":
                    return "NoOfTrial";
                case "firstResultDate":
                    return "FirstResultDate";
                case "lastResultDate":
                    return "LastResultDate";
                case "totalResult":
                    return "TotalResult";
                case "minResult":
                    return "MinResult";
                case "maxResult":
                    return "MaxResult";
                case "minOutlier":
                    return "MinOutlier";
                case "maxOutlier":
                    return "MaxOutlier";
                case "totalOutlier":
                    return "TotalOutlier";
                case "sTDDev":
                    return "STDDev";
                case "mean":
                    return "Mean";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                default:
                    // An unknown name throws ArgumentException. Its message is
                    // GenericResources.InvalidParameterName formatted for the current culture, and
                    // its ParamName is the unknown name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
