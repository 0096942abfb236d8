/*
 * Builds the stored-procedure update command for an existing JobStatusHistory, sending every
 * column, including the key, as input. It also maps procedure parameter names from validation
 * errors to property names. It mirrors the insert factory, except that JobStatusHistoryID is an
 * input here rather than an output, and nothing needs to be read back after execution.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;      


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Update factory for JobStatusHistory Objects
    /// </summary>    
    class JobStatusHistoryUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobStatusHistory>
    {
        #region "IUpdateFactory<JobStatusHistory> Members"

        /// <summary>
        /// Constructs an update command for an JobStatusHistory object
        /// </summary>
        /// <param name="db">The database to create the command for</param>
        /// <param name="jobStatusHistory">The domain object containing the new and preupdate values</param>
        /// <returns>The constructed update command.</returns>        
        public DbCommand ConstructUpdateCommand(Database db, JobStatusHistory jobStatusHistory)
        {
            DbCommand command = db.GetStoredProcCommand(StoredProcedureNames.UpdateJobStatusHistory);

            db.AddInParameter(command, DatabaseParameterNames.JobID, DbType.Int64, jobStatusHistory.JobID);
            db.AddInParameter(command, DatabaseParameterNames.LocationID, DbType.Int32, jobStatusHistory.LocationID);
            db.AddInParameter(command, DatabaseParameterNames.JobStatusHistoryTypeID, DbType.Int32, jobStatusHistory.JobStatusHistoryTypeID);
            db.AddInParameter(command, DatabaseParameterNames.UserName, DbType.String, jobStatusHistory.UserName);
            db.AddInParameter(command, DatabaseParameterNames.RecordDateTime, DbType.DateTime, jobStatusHistory.RecordDateTime);           
            // The key identifies the row to update, so the entity must already carry the ID it was
            // given when it was inserted.
            db.AddInParameter(command, DatabaseParameterNames.JobStatusHistoryID, DbType.Int64, jobStatusHistory.JobStatusHistoryID);
            
            // An empty OldID or NewID is declared with no value rather than left out, so the
            // procedure always receives both parameters.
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
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// String cases are case-sensitive, so the key matches only when spelled exactly
        /// "jobStatusHistoryID", starting with a lower-case letter. The other seven names start
        /// upper-case. Each of the eight maps to itself, and any other name throws
        /// ArgumentException with that name attached.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobStatusHistoryID":
                    return "jobStatusHistoryID";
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
