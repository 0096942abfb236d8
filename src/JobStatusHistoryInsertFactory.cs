/*
 * Builds the stored-procedure insert command for a JobStatusHistory and, after it runs, copies the
 * database-generated key back onto the entity. ConstructInsertCommand must be called first, and
 * the command must be executed before SetNewID. SetNewID reads the output parameter that
 * ConstructInsertCommand declared. The name mapper turns a database parameter name from a
 * validation error into a property name for the repository's exceptions.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;  


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Insert factory for <see cref="JobStatusHistory"/>
    /// </summary>
    sealed class JobStatusHistoryInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobStatusHistory> 
    { 
        #region "IInsertFactory<JobStatusHistory> Members"

        /// <summary>
        /// Constructs an insert command for <see cref="JobStatusHistory"/>
        /// </summary>
        /// <param name="db">The database to create the command for</param>
        /// <param name="jobStatusHistory">The domain object containing the values to insert</param>
        /// <returns>The constructed insert command.</returns>        
        public DbCommand ConstructInsertCommand(Database db, JobStatusHistory jobStatusHistory)
        {
            DbCommand command = db.GetStoredProcCommand(StoredProcedureNames.InsertJobStatusHistory);

            // JobID is sent as Int64, while LocationID and the type ID are sent as Int32. If a
            // property's type changes, the DbType here must change to match.
            db.AddInParameter(command, DatabaseParameterNames.JobID, DbType.Int64, jobStatusHistory.JobID);
            db.AddInParameter(command, DatabaseParameterNames.LocationID, DbType.Int32, jobStatusHistory.LocationID);
            db.AddInParameter(command, DatabaseParameterNames.JobStatusHistoryTypeID, DbType.Int32, jobStatusHistory.JobStatusHistoryTypeID);
            db.AddInParameter(command, DatabaseParameterNames.UserName, DbType.String, jobStatusHistory.UserName);
            db.AddInParameter(command, DatabaseParameterNames.RecordDateTime, DbType.DateTime, jobStatusHistory.RecordDateTime);
                      
            // The key is not sent as input. It is declared as an 8-byte Int64 output parameter,
            // which the procedure fills with the new row's ID.
            db.AddOutParameter(command, DatabaseParameterNames.JobStatusHistoryID, DbType.Int64, 8);
            
            // OldID and NewID are nullable. When set, the value is passed; when empty, the
            // parameter is declared through the overload that takes no value, so the procedure
            // still receives a parameter of that name.
            if (jobStatusHistory.OldID.HasValue)
                db.AddInParameter(command, DatabaseParameterNames.OldID, DbType.Int32, jobStatusHistory.OldID);
            else
                db.AddInParameter(command, DatabaseParameterNames.OldID, DbType.Int32);

            if (jobStatusHistory.NewID.HasValue)
                db.AddInParameter(command, DatabaseParameterNames.NewID, DbType.Int32, jobStatusHistory.NewID);
            else
                db.AddInParameter(command, DatabaseParameterNames.NewID, DbType.Int32);
            return command;
        }



        /// <summary>
        /// Sets the autoinc Id on the entity
        /// </summary>
        /// <param name="db">The database to read the autonum from</param>
        /// <param name="command">The command to read the autonum from</param>
        /// <param name="jobStatusHistory">The entity to set the autonum to</param>
        public void SetNewID(Database db, DbCommand command, JobStatusHistory jobStatusHistory)
        {
            // GetParameterValue returns object, and the direct cast to Int64 needs the output
            // parameter to hold a 64-bit integer. That value exists only after the command has
            // executed.
            Int64 jobStatusHistoryID = (Int64)db.GetParameterValue(command, DatabaseParameterNames.JobStatusHistoryID);
            jobStatusHistory.JobStatusHistoryID = jobStatusHistoryID;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Names are matched as literal strings, compared case-sensitively. Only these seven map,
        /// each to itself, and JobStatusHistoryID is not among them. Any other name throws
        /// ArgumentException carrying that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "UserName":
                    return "UserName";
                case "JobID":
                    return "JobID";
                case "LocationID":
                    return "LocationID";
                case "JobStatusHistoryTypeID":
                    return "JobStatusHistoryTypeID";
                case "RecordDateTime":
                    return "RecordDateTime";
                case "OldID":
                    return "OldID";
                case "NewID":
                    return "NewID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion

    }
}
