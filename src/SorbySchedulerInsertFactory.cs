/*
 * Prepares an InsertSorbyScheduler stored procedure call from a SorbyScheduler and copies the
 * generated key back to the entity afterwards. SorbySchedulerRepository.Add passes this factory to
 * the base Add. On a SqlException it hands the same factory to HandleSqlException, which uses
 * MapDbParameterToBusinessEntityProperty to name the entity property behind a validation error.
 * SetNewID reads the output parameter, so it has a value only after the command built here has
 * run.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data; 
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SorbySchedulerInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.SorbyScheduler>
    {
        public SorbySchedulerInsertFactory()
        {
        }

        /// <summary>
        /// Each optional value goes through a null test. A null string, or a nullable with no
        /// value, uses the AddInParameter overload without a value, so the parameter is still
        /// declared and goes out as NULL; a set value is unwrapped with .Value. Every parameter is
        /// always added, so the procedure sees the same full list whatever the entity holds.
        /// </summary>
        public System.Data.Common.DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, BraveNor.LIMS.DAL.BusinessEntities.SorbyScheduler sorbyScheduler)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertSorbyScheduler");
             
 
            if (sorbyScheduler.ProgramName == null) { 
                db.AddInParameter(dbCommand, "programName", DbType.String); 
            }
            else { 
                db.AddInParameter(dbCommand, "programName", DbType.String, sorbyScheduler.ProgramName); 
            }
             
            if (sorbyScheduler.ProgramDescription == null) { 
                db.AddInParameter(dbCommand, "programDescription", DbType.String); 
            }
            else { 
                db.AddInParameter(dbCommand, "programDescription", DbType.String, sorbyScheduler.ProgramDescription); 
            }
             
            // For example, Frequency = 15 sends frequency as the Int32 15, while Frequency = null
            // takes the first branch and sends NULL.
            if (!sorbyScheduler.Frequency.HasValue) { 
                db.AddInParameter(dbCommand, "frequency", DbType.Int32); 
            }
            else { 
                db.AddInParameter(dbCommand, "frequency", DbType.Int32, sorbyScheduler.Frequency.Value); 
            }
             
            if (!sorbyScheduler.MaxThreads.HasValue) { 
                db.AddInParameter(dbCommand, "maxThreads", DbType.Int32); 
            }
            else { 
                db.AddInParameter(dbCommand, "maxThreads", DbType.Int32, sorbyScheduler.MaxThreads.Value); 
            }
             
            if (!sorbyScheduler.Active.HasValue) { 
                db.AddInParameter(dbCommand, "active", DbType.Boolean); 
            }
            else { 
                db.AddInParameter(dbCommand, "active", DbType.Boolean, sorbyScheduler.Active.Value); 
            }
             
            if (!sorbyScheduler.Flags.HasValue) { 
                db.AddInParameter(dbCommand, "flags", DbType.Int32); 
            }
            else { 
                db.AddInParameter(dbCommand, "flags", DbType.Int32, sorbyScheduler.Flags.Value); 
            }
             
            if (sorbyScheduler.ResponseMessage == null) { 
                db.AddInParameter(dbCommand, "responseMessage", DbType.String); 
            }
            else { 
                db.AddInParameter(dbCommand, "responseMessage", DbType.String, sorbyScheduler.ResponseMessage); 
            }
             
            if (sorbyScheduler.ExecutedBy == null) { 
                db.AddInParameter(dbCommand, "executedBy", DbType.String); 
            }
            else { 
                db.AddInParameter(dbCommand, "executedBy", DbType.String, sorbyScheduler.ExecutedBy); 
            }
             
            if (!sorbyScheduler.ExecutedOn.HasValue) { 
                db.AddInParameter(dbCommand, "executedOn", DbType.DateTime); 
            }
            else { 
                db.AddInParameter(dbCommand, "executedOn", DbType.DateTime, sorbyScheduler.ExecutedOn.Value); 
            }
             
            if (sorbyScheduler.RepetitionSetting == null) { 
                db.AddInParameter(dbCommand, "repetitionSetting", DbType.String); 
            }
            else { 
                db.AddInParameter(dbCommand, "repetitionSetting", DbType.String, sorbyScheduler.RepetitionSetting); 
            }
             
 
            // StartDateTime has no null branch and is passed exactly as the entity holds it.
            db.AddInParameter(dbCommand, "startDateTime", DbType.DateTime, sorbyScheduler.StartDateTime);
 
 
            if (!sorbyScheduler.EndDateTime.HasValue) { 
                db.AddInParameter(dbCommand, "endDateTime", DbType.DateTime); 
            }
            else { 
                db.AddInParameter(dbCommand, "endDateTime", DbType.DateTime, sorbyScheduler.EndDateTime.Value); 
            }
             
            if (!sorbyScheduler.MaxRuns.HasValue) { 
                db.AddInParameter(dbCommand, "maxRuns", DbType.Int32); 
            }
            else { 
                db.AddInParameter(dbCommand, "maxRuns", DbType.Int32, sorbyScheduler.MaxRuns.Value); 
            }
             
 
            // RepetitionTypeID is likewise sent as is, with no null test.
            db.AddInParameter(dbCommand, "repetitionTypeID", DbType.Int32, sorbyScheduler.RepetitionTypeID);
             
            if (sorbyScheduler.LastUpdatedBy == null) { 
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String); 
            }
            else { 
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, sorbyScheduler.LastUpdatedBy); 
            }
             
            if (!sorbyScheduler.LastUpdatedOn.HasValue) { 
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime); 
            }
            else { 
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, sorbyScheduler.LastUpdatedOn.Value); 
            }
             
 
 
 
            // The key comes back as an output parameter sized 4, the byte width of an Int32. The
            // procedure fills it, and SetNewID reads it once the command has run.
            db.AddOutParameter(dbCommand, "sorbySchedulerID", DbType.Int32, 4);
 
 
            return dbCommand;
        }

        /// <summary>
        /// Call this only after the command from ConstructInsertCommand has executed; before that
        /// the output parameter has no value to copy.
        /// </summary>
        public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.Data.Common.DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.SorbyScheduler sorbyScheduler)
        {
            // The value is unboxed straight to int, so a DBNull or non-Int32 result throws
            // InvalidCastException and the ID is not set.
            int value = (int) db.GetParameterValue(command, "SorbySchedulerID");
            sorbyScheduler.SorbySchedulerID = value;
        }

        /// <summary>
        /// Translates a procedure parameter name into the SorbyScheduler property it came from, for
        /// example "maxRuns" to "MaxRuns". HandleSqlException calls it with the text before the
        /// first ':' of a validation error. A message such as "maxRuns:must be positive" therefore
        /// becomes a RepositoryValidationException for MaxRuns with the text "must be positive".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sorbySchedulerID":
                    return "SorbySchedulerID";
                 
                case "programName":
                    return "ProgramName";
                 
                case "programDescription":
                    return "ProgramDescription";
                 
                case "frequency":
                    return "Frequency";
                 
                case "maxThreads":
                    return "MaxThreads";
                 
                case "active":
                    return "Active";
                 
                case "flags":
                    return "Flags";
                 
                case "responseMessage":
                    return "ResponseMessage";
                 
                case "executedBy":
                    return "ExecutedBy";
                 
                case "executedOn":
                    return "ExecutedOn";
                 
                case "repetitionSetting":
                    return "RepetitionSetting";
                 
                case "startDateTime":
                    return "StartDateTime";
                 
                case "endDateTime":
                    return "EndDateTime";
                 
                case "maxRuns":
                    return "MaxRuns";
                 
                case "repetitionTypeID":
                    return "RepetitionTypeID";
                 
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                 
                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                // Matching is case-sensitive, so any unlisted name, "MaxRuns" included, throws
                // ArgumentException with that name. Inside HandleSqlException that exception then
                // surfaces in place of the validation exception.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
} 
