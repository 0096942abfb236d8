/*
 * Builds the stored-procedure command that writes a JobSamplePreparation back to the database, and
 * turns database parameter names back into entity property names. ConstructUpdateCommand turns
 * each entity property into one named input parameter of UpdateJobSamplePreparation. The
 * repository's Save passes this factory to the base Save. When that raises a SqlException, its
 * HandleSqlException hands the same factory to MapDbParameterToBusinessEntityProperty to name the
 * property at fault. The parameter names written in the command and the case labels in the mapper
 * must stay spelled the same, because the mapper matches them exactly.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no fields, so the one instance that Save creates serves both for building the command
    /// and for mapping error names.
    /// </summary>
    internal class JobSamplePreparationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobSamplePreparation>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public JobSamplePreparationUpdateFactory()
        {
        }

        /// <summary>
        /// Construct the Store Procedure.
        /// </summary>
        /// <param name="db">Microsoft Enterprise Library database instance</param>
        /// <param name="jobSamplePreparation">Job Sample Preparation object</param> 
        /// <returns>DBCommand which holds the stored procedure</returns>
        public DbCommand ConstructUpdateCommand(Database db, JobSamplePreparation jobSamplePreparation)
        {
            // Every parameter below is added on every call, whether its property is set or not, so
            // the procedure always receives the full list. Each name must match a parameter of the
            // procedure.
            DbCommand cmd = db.GetStoredProcCommand("UpdateJobSamplePreparation");
            
            // Text properties use a null check. When the value is null, the parameter is declared
            // with only its name and type, and no value is taken from the entity. The same
            // two-branch pattern repeats for each nullable property below.
            if (jobSamplePreparation.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, jobSamplePreparation.CreatedBy);
            }

            // Nullable values are tested with HasValue instead of a null check. An unset CreatedOn
            // takes the overload without a value, and a set one passes the nullable itself.
            if (!jobSamplePreparation.CreatedOn.HasValue)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, jobSamplePreparation.CreatedOn);
            }

            // These three, like jobID, jobSamplePreparationID, labelPrintingDone,
            // packetAndBoxStatus, preWeighingStatus, prepOrder and blockNumber, are passed
            // straight from the entity with no HasValue or null test.
            db.AddInParameter(cmd, "crusherID", DbType.Int32, jobSamplePreparation.CrusherID);
            db.AddInParameter(cmd, "crushingStatus", DbType.Int32, jobSamplePreparation.CrushingStatus);
            db.AddInParameter(cmd, "dryingStatusID", DbType.Int32, jobSamplePreparation.DryingStatusID);

            if (!jobSamplePreparation.DryingTime.HasValue)
            {
                db.AddInParameter(cmd, "dryingTime", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "dryingTime", DbType.Int32, jobSamplePreparation.DryingTime);
            }

            // jobID is typed Int64 while jobSamplePreparationID is Int32, matching the long and
            // int keys the repository takes in GetJobSamplePreparationByJobID and
            // GetJobSamplePreparationByJobSamplePreparationID.
            db.AddInParameter(cmd, "jobID", DbType.Int64, jobSamplePreparation.JobID);
            db.AddInParameter(cmd, "jobSamplePreparationID", DbType.Int32, jobSamplePreparation.JobSamplePreparationID);
            db.AddInParameter(cmd, "labelPrintingDone", DbType.Boolean, jobSamplePreparation.LabelPrintingDone);

            if (jobSamplePreparation.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, jobSamplePreparation.LastUpdatedBy);
            }

            if (!jobSamplePreparation.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, jobSamplePreparation.LastUpdatedOn);
            }

            // OvenInTime and OvenOutTime are sent independently of each other, and nothing here
            // compares them.
            if (!jobSamplePreparation.OvenInTime.HasValue)
            {
                db.AddInParameter(cmd, "ovenInTime", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "ovenInTime", DbType.DateTime, jobSamplePreparation.OvenInTime);
            }

            if (!jobSamplePreparation.OvenOutTime.HasValue)
            {
                db.AddInParameter(cmd, "ovenOutTime", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "ovenOutTime", DbType.DateTime, jobSamplePreparation.OvenOutTime);
            }
            db.AddInParameter(cmd, "packetAndBoxStatus", DbType.Int32, jobSamplePreparation.PacketAndBoxStatus);

            // Two separate location values are sent: preparationLocationID here and locationID
            // further down. Each is nullable and is checked on its own.
            if (!jobSamplePreparation.PreparationLocationID.HasValue)
            {
                db.AddInParameter(cmd, "preparationLocationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "preparationLocationID", DbType.Int32, jobSamplePreparation.PreparationLocationID);
            }

            // PreparationMode is a nullable flag sent as DbType.Boolean, so it has three states:
            // true, false, or no value.
            if (!jobSamplePreparation.PreparationMode.HasValue)
            {
                db.AddInParameter(cmd, "preparationMode", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "preparationMode", DbType.Boolean, jobSamplePreparation.PreparationMode);
            }

            db.AddInParameter(cmd, "preWeighingStatus", DbType.Int32, jobSamplePreparation.PreWeighingStatus);
            
            if (!jobSamplePreparation.PulverizerID.HasValue)
            {
                db.AddInParameter(cmd, "pulverizerID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "pulverizerID", DbType.Int32, jobSamplePreparation.PulverizerID);
            }

            if (!jobSamplePreparation.PulverizerStatusID.HasValue)
            {
                db.AddInParameter(cmd, "pulverizerStatusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "pulverizerStatusID", DbType.Int32, jobSamplePreparation.PulverizerStatusID);
            }
            if (jobSamplePreparation.SieveSpecification == null)
            {
                db.AddInParameter(cmd, "sieveSpecification", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "sieveSpecification", DbType.String, jobSamplePreparation.SieveSpecification);
            }

            db.AddInParameter(cmd, "prepOrder", System.Data.DbType.Int32, jobSamplePreparation.PrepOrder);

            // blockNumber is declared as DbType.Int16, narrower than the Int32 used for the other
            // whole-number parameters.
            db.AddInParameter(cmd, "blockNumber", System.Data.DbType.Int16, jobSamplePreparation.BlockNumber);


            if (!jobSamplePreparation.LocationID.HasValue)
            {
                db.AddInParameter(cmd, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "locationID", DbType.Int32, jobSamplePreparation.LocationID);
            }

            if (!jobSamplePreparation.Flags.HasValue)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, jobSamplePreparation.Flags);
            }

            // sampleID is a 64-bit value like jobID, not Int32 like the other IDs.
            if (!jobSamplePreparation.SampleID.HasValue)
            {
                db.AddInParameter(cmd, "sampleID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(cmd, "sampleID", DbType.Int64, jobSamplePreparation.SampleID);
            }

            // The parameters from here on start with a capital letter, and
            // MapDbParameterToBusinessEntityProperty looks them up in that spelling.
            if (!jobSamplePreparation.PrepFinishedDate.HasValue)
            {
                db.AddInParameter(cmd, "PrepFinishedDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "PrepFinishedDate", DbType.DateTime, jobSamplePreparation.PrepFinishedDate);
            }

            if (jobSamplePreparation.PrepFinishedBy == null)
            {
                db.AddInParameter(cmd, "PrepFinishedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "PrepFinishedBy", DbType.String, jobSamplePreparation.PrepFinishedBy);
            }

            if (jobSamplePreparation.SetupBy == null)
            {
                db.AddInParameter(cmd, "SetupBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "SetupBy", DbType.String, jobSamplePreparation.SetupBy);
            }

            if (!jobSamplePreparation.SetupOn.HasValue)
            {
                db.AddInParameter(cmd, "SetupOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "SetupOn", DbType.DateTime, jobSamplePreparation.SetupOn);
            }

            if (jobSamplePreparation.PreppedBy == null)
            {
                db.AddInParameter(cmd, "PreppedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "PreppedBy", DbType.String, jobSamplePreparation.PreppedBy);
            }

            if (!jobSamplePreparation.PreppedOn.HasValue)
            {
                db.AddInParameter(cmd, "PreppedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "PreppedOn", DbType.DateTime, jobSamplePreparation.PreppedOn);
            }

            if (jobSamplePreparation.CheckedBy == null)
            {
                db.AddInParameter(cmd, "CheckedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "CheckedBy", DbType.String, jobSamplePreparation.CheckedBy);
            }

            if (!jobSamplePreparation.CheckedOn.HasValue)
            {
                db.AddInParameter(cmd, "CheckedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "CheckedOn", DbType.DateTime, jobSamplePreparation.CheckedOn);
            }

            // storageItemID goes back to a lower-case first letter, and its mapper case uses the
            // same lower-case spelling.
            if (!jobSamplePreparation.StorageItemID.HasValue)
            {
                db.AddInParameter(cmd, "storageItemID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "storageItemID", DbType.Int32, jobSamplePreparation.StorageItemID);
            }
            // The command is returned without being run. Running it, and any connection or
            // transaction handling, is left to the caller.
            return cmd;
        }


        /// <summary>
        /// Convert the properties of Job Sample Preparation class to the database field names
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>Relevant property name of Job Sample Preparation class</returns>
        public string MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // HandleSqlException splits the first error message at each ':' and passes the text
            // before the first colon here. Example: the message 'dryingTime:must be set' gives
            // 'dryingTime', this switch returns 'DryingTime', and the repository throws
            // RepositoryValidationException with that property and 'must be set'. Matching is
            // exact and case-sensitive, so 'DryingTime' itself would fall through to the default.
            switch (dbParameter)
            {
                // Parameter names that start in lower case map to the property name with the first
                // letter capitalised.
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "crusherID":
                    return "CrusherID";
                case "crushingStatus":
                    return "CrushingStatus";
                case "dryingStatusID":
                    return "DryingStatusID";
                case "dryingTime":
                    return "DryingTime";
                case "jobID":
                    return "JobID";
                case "jobSamplePreparationID":
                    return "JobSamplePreparationID";
                case "labelPrintingDone":
                    return "LabelPrintingDone";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "ovenInTime":
                    return "OvenInTime";
                case "ovenOutTime":
                    return "OvenOutTime";
                case "packetAndBoxStatus":
                    return "PacketAndBoxStatus";
                case "preparationLocationID":
                    return "PreparationLocationID";
                case "preparationMode":
                    return "PreparationMode";
                case "preWeighingStatus":
                    return "PreWeighingStatus";
                case "pulverizerID":
                    return "PulverizerID";
                case "pulverizerStatusID":
                    return "PulverizerStatusID";
                case "sieveSpecification":
                    return "SieveSpecification";
                case "prepOrder":
                    return "PrepOrder";
                case "blockNumber":
                    return "BlockNumber";
                case "locationID":
                    return "LocationID";
                case "flags":
                    return "Flags";
                case "sampleID":
                    return "SampleID";
                // These names already match the property spelling, so they map to themselves.
                case "PrepFinishedDate":
                    return "PrepFinishedDate";
                case "PrepFinishedBy":
                    return "PrepFinishedBy";
                case "SetupBy":
                    return "SetupBy";
                case "SetupOn":
                    return "SetupOn";
                case "PreppedBy":
                    return "PreppedBy";
                case "PreppedOn":
                    return "PreppedOn";
                case "CheckedBy":
                    return "CheckedBy";
                case "CheckedOn":
                    return "CheckedOn";
                case "storageItemID":
                    return "StorageItemID";
                // An unlisted name throws ArgumentException carrying that name. When raised inside
                // HandleSqlException, it takes the place of the RepositoryValidationException that
                // would otherwise be thrown.
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

    }
}
