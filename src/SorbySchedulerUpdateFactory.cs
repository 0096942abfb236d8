/*
 * Prepares an UpdateSorbyScheduler stored procedure call that sends every field of a
 * SorbyScheduler together with its SorbySchedulerID, and maps parameter names back to entity
 * properties. SorbySchedulerRepository.Save hands this factory to the base Save. On a SqlException
 * it passes the factory to HandleSqlException, which uses the mapping to name the property behind
 * a validation error, or raises ConcurrencyViolationException on the concurrency error state.
 * Unlike the insert path, there is no output parameter and no ID is written back.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class SorbySchedulerUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SorbyScheduler> 
    {
        public SorbySchedulerUpdateFactory() { }

        public DbCommand ConstructUpdateCommand(Database db, SorbyScheduler sorbyScheduler)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateSorbyScheduler");

            // The key is added first and always sent, with no null branch. Every field after it
            // follows the same null-to-NULL pattern as the insert path.
            db.AddInParameter(dbCommand, "sorbySchedulerID", DbType.Int32, sorbyScheduler.SorbySchedulerID);

 
            // Null strings and empty nullables use the value-less AddInParameter overload, so the
            // parameter is still declared and carries NULL. No parameter is ever omitted, so the
            // procedure always receives the full field list.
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
             
            // For example, Flags = 3 sends the Int32 3, while Flags = null sends NULL through the
            // first branch.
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
             
 
            // StartDateTime is sent as the entity holds it, with no null branch.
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
             
 
            // RepetitionTypeID is also passed without a null test.
            db.AddInParameter(dbCommand, "repetitionTypeID", DbType.Int32, sorbyScheduler.RepetitionTypeID);
             
            if (sorbyScheduler.LastUpdatedBy == null) { 
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String); 
            }
            else { 
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, sorbyScheduler.LastUpdatedBy); 
            }
             
            // LastUpdatedOn is taken from the entity; this factory does not stamp the current
            // time, so the procedure receives whatever the caller left there.
            if (!sorbyScheduler.LastUpdatedOn.HasValue) { 
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime); 
            }
            else { 
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, sorbyScheduler.LastUpdatedOn.Value); 
            }
             
 
 
            // No output parameter is added, so this factory copies nothing from the procedure back
            // onto the entity.
            return dbCommand;
        }

        /// <summary>
        /// Maps a procedure parameter name to the PascalCase SorbyScheduler property, for example
        /// "endDateTime" to "EndDateTime". HandleSqlException passes the text before the first ':'
        /// of a validation message, so "endDateTime:before start" is reported against EndDateTime
        /// with the text "before start".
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

                // Matching is case-sensitive, so any other name, "EndDateTime" included, throws
                // ArgumentException with that name. Inside HandleSqlException that exception
                // surfaces instead of the validation one.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
} 
