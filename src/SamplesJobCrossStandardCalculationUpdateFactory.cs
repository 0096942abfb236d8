/*
 * Builds the command for the procedure that updates one SamplesJobCrossStandardCalculation. It
 * adds all ten parameters every time, so the procedure always receives a full parameter list. The
 * four IDs are passed directly. The six optional values use the value-less AddInParameter overload
 * when unset. The mapper translates exactly those ten parameter names back to entity properties
 * for validation errors raised by the procedure.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class implements both interfaces, so the repository's Save passes the same instance to
    /// HandleSqlException as the mapper.
    /// </summary>
    internal class SamplesJobCrossStandardCalculationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SamplesJobCrossStandardCalculation>
    {
        public DbCommand
        ConstructUpdateCommand(Database db, SamplesJobCrossStandardCalculation samplesJobCrossStandardCalculation)
        {
            // No value is read back from the command, so any changes made in the database are not
            // copied onto the entity here.
            DbCommand command = db.GetStoredProcCommand("UpdateSamplesJobCrossStandardCalculation");

            // The four ID values are always added with a value and never go through an unset
            // check.
            db.AddInParameter(command, "samplesJobCrossStandardCalculationID", DbType.Int64, samplesJobCrossStandardCalculation.SamplesJobCrossStandardCalculationID);
            db.AddInParameter(command, "crossStandardCalculationTemplateID", DbType.Int64, samplesJobCrossStandardCalculation.CrossStandardCalculationTemplateID);
            db.AddInParameter(command, "jobID", DbType.Int64, samplesJobCrossStandardCalculation.JobID);
            db.AddInParameter(command, "sampleID", DbType.Int64, samplesJobCrossStandardCalculation.SampleID);

            //Optional parameter check.
            if (!(samplesJobCrossStandardCalculation.Flags.HasValue))
            {
                // An unset Flags is still declared as Int32 through the overload that takes no
                // value, so the procedure gets the parameter without a supplied value.
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                // Flags has a value here, so its int is sent as a 32-bit parameter.
                db.AddInParameter(command, "flags", DbType.Int32, samplesJobCrossStandardCalculation.Flags);
            }

            //Optional parameter check.
            if (!(samplesJobCrossStandardCalculation.LocationID.HasValue))
            {
                // LocationID follows the same pattern as Flags: the parameter is declared even
                // when there is no value.
                db.AddInParameter(command, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "locationID", DbType.Int32, samplesJobCrossStandardCalculation.LocationID);
            }

            //Optional parameter check.
            if (samplesJobCrossStandardCalculation.CreatedBy == null)
            {
                // CreatedBy is a string, so being unset is tested with null; an empty string
                // counts as set and is sent as is.
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, samplesJobCrossStandardCalculation.CreatedBy);
            }

            //Optional parameter check.
            if (!(samplesJobCrossStandardCalculation.CreatedOn.HasValue))
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                // CreatedOn is sent as DbType.DateTime once HasValue is true.
                db.AddInParameter(command, "createdOn", DbType.DateTime, samplesJobCrossStandardCalculation.CreatedOn);
            }

            //Optional parameter check.
            if (samplesJobCrossStandardCalculation.LastUpdatedBy == null)
            {
                // A null LastUpdatedBy is declared without a value, in the same way as CreatedBy.
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, samplesJobCrossStandardCalculation.LastUpdatedBy);
            }

            //Optional parameter check.
            if (!(samplesJobCrossStandardCalculation.LastUpdatedOn.HasValue))
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                // The last-updated time is whatever the entity carries; this factory does not set
                // a current time.
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, samplesJobCrossStandardCalculation.LastUpdatedOn);
            }

            // The returned command holds all ten parameters whichever branches ran.
            return command;
        }

        public String
        MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The ten case labels match the ten parameter names added above. A procedure error
            // that names "locationID", for example, becomes a validation failure on LocationID.
            switch (dbParameter)
            {
                case "samplesJobCrossStandardCalculationID":
                    return "SamplesJobCrossStandardCalculationID";
                case "crossStandardCalculationTemplateID":
                    return "CrossStandardCalculationTemplateID";
                case "jobID":
                    return "JobID";
                case "sampleID":
                    return "SampleID";
                case "flags":
                    return "Flags";
                case "locationID":
                    return "LocationID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                default:
                    // Unknown names throw ArgumentException with dbParameter as the argument name.
                    // This happens inside HandleSqlException, so it replaces the validation
                    // exception.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

        }
    }
}
