/*
 * Builds the commands that select JobOP rows from stored procedures and turns the resulting rows
 * into JobOP entities. Each selection factory names one procedure and adds its single parameter,
 * if it has one. Each reader call builds one new JobOP from the reader's current row, reading
 * columns by name and skipping NULLs so the entity's defaults stand. The readers differ in the
 * columns they expect: the get-all reader reads twelve, the by-job reader those twelve plus four
 * more, and the search reader RCount, the twelve and thirteen job columns. Each selection factory
 * also maps parameter names from database errors, returning a name or throwing ArgumentException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region JobOP   

    /// <summary>
    /// Reader for the get-all query: reads the twelve columns shared by every JobOP reader here,
    /// each by name through GetOrdinal. The procedure's column order is therefore free, but every
    /// one of these names must be present or GetOrdinal throws.
    /// </summary>
    internal class GetAllFromJobOPFactory : IDomainObjectFactory<JobOP>
    {
        public JobOP Construct(IDataReader reader)
        {
            JobOP jobOP;
            jobOP = new JobOP();
            Int32 iJobID;
            iJobID = reader.GetOrdinal("JobID");
            if (!(reader.IsDBNull(iJobID)))
            {
                // JobID is read as a 64-bit integer, the same width as the Int64 parameter the
                // by-job selection factory sends.
                jobOP.JobID = reader.GetInt64(iJobID);
            }

            Int32 iOperationType;
            iOperationType = reader.GetOrdinal("OperationType");
            if (!(reader.IsDBNull(iOperationType)))
            {
                // OperationType is copied as a string with no check against any list of values.
                jobOP.OperationType = reader.GetString(iOperationType);
            }

            Int32 iJobCoordinator;
            iJobCoordinator = reader.GetOrdinal("JobCoordinator");
            if (!(reader.IsDBNull(iJobCoordinator)))
            {
                // JobCoordinator and CoordinatorEmail are copied as plain strings; nothing here
                // validates the address format.
                jobOP.JobCoordinator = reader.GetString(iJobCoordinator);
            }

            Int32 iCoordinatorEmail;
            iCoordinatorEmail = reader.GetOrdinal("CoordinatorEmail");
            if (!(reader.IsDBNull(iCoordinatorEmail)))
            {
                jobOP.CoordinatorEmail = reader.GetString(iCoordinatorEmail);
            }

            Int32 iOvertimeApproved;
            iOvertimeApproved = reader.GetOrdinal("OvertimeApproved");
            if (!(reader.IsDBNull(iOvertimeApproved)))
            {
                // OvertimeApproved and OvertimeCharged are read with GetBoolean. On a NULL column
                // the property keeps whatever a new JobOP holds rather than being set to false.
                jobOP.OvertimeApproved = reader.GetBoolean(iOvertimeApproved);
            }

            Int32 iOvertimeApprovalBy;
            iOvertimeApprovalBy = reader.GetOrdinal("OvertimeApprovalBy");
            if (!(reader.IsDBNull(iOvertimeApprovalBy)))
            {
                jobOP.OvertimeApprovalBy = reader.GetString(iOvertimeApprovalBy);
            }

            Int32 iOvertimeCharged;
            iOvertimeCharged = reader.GetOrdinal("OvertimeCharged");
            if (!(reader.IsDBNull(iOvertimeCharged)))
            {
                jobOP.OvertimeCharged = reader.GetBoolean(iOvertimeCharged);
            }

            Int32 iFlags;
            iFlags = reader.GetOrdinal("Flags");
            if (!(reader.IsDBNull(iFlags)))
            {
                // Flags is copied as a plain Int32; no bits are interpreted here.
                jobOP.Flags = reader.GetInt32(iFlags);
            }

            Int32 iCreatedOn;
            iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(iCreatedOn)))
            {
                // The two dates use GetDateTime and the two audit names use GetString. Each column
                // is set independently, so a row may carry a date without the matching name or the
                // reverse.
                jobOP.CreatedOn = reader.GetDateTime(iCreatedOn);
            }

            Int32 iCreatedBy;
            iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(iCreatedBy)))
            {
                jobOP.CreatedBy = reader.GetString(iCreatedBy);
            }

            Int32 iLastUpdatedOn;
            iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!(reader.IsDBNull(iLastUpdatedOn)))
            {
                jobOP.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }

            Int32 iLastUpdatedBy;
            iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!(reader.IsDBNull(iLastUpdatedBy)))
            {
                jobOP.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }

            return jobOP;
        }
    }
    /// <summary>
    /// Selection side of the get-all query: no parameters, and the NullableIdentity argument is not
    /// read.
    /// </summary>
    internal sealed class GetAllFromJobOPSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        
        public GetAllFromJobOPSelectionFactory()
        {
        }
        
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("GetAllFromJobOP");
            return command;
        }
        
        /// <summary>
        /// Has no parameters to map, so any name throws ArgumentException. The formatted resource
        /// text is the message, and dbParameter is the parameter-name argument.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    /// <summary>
    /// Reader for the single-job lookup: the same twelve columns as GetAllFromJobOPFactory, read
    /// the same way, plus SampleTiming, AlterationCounter, IsRoutineJob and ExpectedDate2.
    /// GetJobOPByJobID must therefore return all sixteen.
    /// </summary>
    internal sealed class GetJobOPByJobIDFactory : IDomainObjectFactory<JobOP>
    {
        public JobOP Construct(IDataReader reader)
        {
            JobOP jobOP;
            jobOP = new JobOP();
            Int32 iJobID;
            iJobID = reader.GetOrdinal("JobID");
            if (!(reader.IsDBNull(iJobID)))
            {
                jobOP.JobID = reader.GetInt64(iJobID);
            }

            Int32 iOperationType;
            iOperationType = reader.GetOrdinal("OperationType");
            if (!(reader.IsDBNull(iOperationType)))
            {
                jobOP.OperationType = reader.GetString(iOperationType);
            }

            Int32 iJobCoordinator;
            iJobCoordinator = reader.GetOrdinal("JobCoordinator");
            if (!(reader.IsDBNull(iJobCoordinator)))
            {
                jobOP.JobCoordinator = reader.GetString(iJobCoordinator);
            }

            Int32 iCoordinatorEmail;
            iCoordinatorEmail = reader.GetOrdinal("CoordinatorEmail");
            if (!(reader.IsDBNull(iCoordinatorEmail)))
            {
                jobOP.CoordinatorEmail = reader.GetString(iCoordinatorEmail);
            }

            Int32 iOvertimeApproved;
            iOvertimeApproved = reader.GetOrdinal("OvertimeApproved");
            if (!(reader.IsDBNull(iOvertimeApproved)))
            {
                jobOP.OvertimeApproved = reader.GetBoolean(iOvertimeApproved);
            }

            Int32 iOvertimeApprovalBy;
            iOvertimeApprovalBy = reader.GetOrdinal("OvertimeApprovalBy");
            if (!(reader.IsDBNull(iOvertimeApprovalBy)))
            {
                jobOP.OvertimeApprovalBy = reader.GetString(iOvertimeApprovalBy);
            }

            Int32 iOvertimeCharged;
            iOvertimeCharged = reader.GetOrdinal("OvertimeCharged");
            if (!(reader.IsDBNull(iOvertimeCharged)))
            {
                jobOP.OvertimeCharged = reader.GetBoolean(iOvertimeCharged);
            }

            Int32 iFlags;
            iFlags = reader.GetOrdinal("Flags");
            if (!(reader.IsDBNull(iFlags)))
            {
                jobOP.Flags = reader.GetInt32(iFlags);
            }

            Int32 iCreatedOn;
            iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(iCreatedOn)))
            {
                jobOP.CreatedOn = reader.GetDateTime(iCreatedOn);
            }

            Int32 iCreatedBy;
            iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(iCreatedBy)))
            {
                jobOP.CreatedBy = reader.GetString(iCreatedBy);
            }

            Int32 iLastUpdatedOn;
            iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!(reader.IsDBNull(iLastUpdatedOn)))
            {
                jobOP.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }

            Int32 iLastUpdatedBy;
            iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!(reader.IsDBNull(iLastUpdatedBy)))
            {
                jobOP.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }

            Int32 iSampleTiming;
            iSampleTiming = reader.GetOrdinal("SampleTiming");
            if (!(reader.IsDBNull(iSampleTiming)))
            {
                jobOP.SampleTiming = reader.GetString(iSampleTiming);
            }

            Int32 iAlterationCounter;
            iAlterationCounter = reader.GetOrdinal("AlterationCounter");
            if (!(reader.IsDBNull(iAlterationCounter)))
            {
                // AlterationCounter is read with GetInt16, the only 16-bit read in this file.
                jobOP.AlterationCounter = reader.GetInt16(iAlterationCounter);
            }

            Int32 iIsRoutineJob;
            iIsRoutineJob = reader.GetOrdinal("IsRoutineJob");
            if (!(reader.IsDBNull(iIsRoutineJob)))
            {
                jobOP.IsRoutineJob = reader.GetBoolean(iIsRoutineJob);
            }

            Int32 iExpectedDate2;
            iExpectedDate2 = reader.GetOrdinal("ExpectedDate2");
            if (!(reader.IsDBNull(iExpectedDate2)))
            {
                // ExpectedDate2 is a separate column from the ExpectedDate that the search reader
                // reads; this reader does not read ExpectedDate.
                jobOP.ExpectedDate2 = reader.GetDateTime(iExpectedDate2);
            }

            return jobOP;
        }
    }
    /// <summary>
    /// Builds GetJobOPByJobID with one Int64 parameter; its rows match the columns
    /// GetJobOPByJobIDFactory reads.
    /// </summary>
    internal sealed class GetJobOPByJobIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        
        public GetJobOPByJobIDSelectionFactory()
        {
        }
        
        public DbCommand ConstructSelectCommand(Database db, Int64 JobID)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("GetJobOPByJobID");
            // The parameter name here is "JobID" with a capital J, and the mapper below checks
            // that exact spelling, since the string comparison is case-sensitive.
            db.AddInParameter(command, "JobID", DbType.Int64, JobID);
            return command;
        }
        
        /// <summary>
        /// Returns "JobID" for its one parameter, which is also the property name. Other names
        /// throw ArgumentException with the resource message.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            if ((dbParameter == "JobID"))
            {
                return "JobID";
            }
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    /// <summary>
    /// Sends a set of job IDs as one string parameter to GetManyJobOPByJobIDs. The string is passed
    /// through unchanged, with no splitting or checking here.
    /// </summary>
    internal sealed class GetManyJobOPByJobIDsSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        
        public GetManyJobOPByJobIDsSelectionFactory()
        {
        }
        
        public DbCommand ConstructSelectCommand(Database db, String jobIDs)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("GetManyJobOPByJobIDs");
            db.AddInParameter(command, "jobIDs", DbType.String, jobIDs);
            return command;
        }
        
        /// <summary>
        /// Returns the parameter name "jobIDs" unchanged. Unlike the get-all and by-job mappers,
        /// the exception for other names carries only the name as its message.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            if ((dbParameter == "jobIDs"))
            {
                return "jobIDs";
            }
            throw new System.ArgumentException(dbParameter);
        }
    }
    /// <summary>
    /// Same shape as GetManyJobOPByJobIDsSelectionFactory, but calls GetManyJobOPByJsonJobIDs, and
    /// the argument jobIDs is sent under the parameter name "jsonJobIDs". The text is not parsed or
    /// checked here.
    /// </summary>
    internal sealed class GetManyJobOPByJsonJobIDsSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        
        public GetManyJobOPByJsonJobIDsSelectionFactory()
        {
        }
        
        public DbCommand ConstructSelectCommand(Database db, String jobIDs)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("GetManyJobOPByJsonJobIDs");
            db.AddInParameter(command, "jsonJobIDs", DbType.String, jobIDs);
            return command;
        }
        
        /// <summary>
        /// Maps only "jsonJobIDs", the database-side name, not the argument name jobIDs; anything
        /// else throws ArgumentException carrying the name.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            if ((dbParameter == "jsonJobIDs"))
            {
                return "jsonJobIDs";
            }
            throw new System.ArgumentException(dbParameter);
        }
    }
    /// <summary>
    /// Reader for search results: RCount, the twelve shared columns and thirteen job columns from
    /// JobName to JobTemplate, twenty-six in all. It does not read the four extra columns of
    /// GetJobOPByJobIDFactory, so entities from a search leave those at their defaults.
    /// </summary>
    internal class GetJobOPSearchFactory : IDomainObjectFactory<JobOP>
    {
        public JobOP Construct(IDataReader reader)
        {
            JobOP jobOP;
            jobOP = new JobOP();
            Int32 iRCount;
            iRCount = reader.GetOrdinal("RCount");
            if (!(reader.IsDBNull(iRCount)))
            {
                // RCount is read like any other column and stored on each entity; a NULL leaves it
                // at its default.
                jobOP.RCount = reader.GetInt32(iRCount);
            }

            Int32 iJobID;
            iJobID = reader.GetOrdinal("JobID");
            if (!(reader.IsDBNull(iJobID)))
            {
                jobOP.JobID = reader.GetInt64(iJobID);
            }

            Int32 iOperationType;
            iOperationType = reader.GetOrdinal("OperationType");
            if (!(reader.IsDBNull(iOperationType)))
            {
                jobOP.OperationType = reader.GetString(iOperationType);
            }

            Int32 iJobCoordinator;
            iJobCoordinator = reader.GetOrdinal("JobCoordinator");
            if (!(reader.IsDBNull(iJobCoordinator)))
            {
                jobOP.JobCoordinator = reader.GetString(iJobCoordinator);
            }

            Int32 iCoordinatorEmail;
            iCoordinatorEmail = reader.GetOrdinal("CoordinatorEmail");
            if (!(reader.IsDBNull(iCoordinatorEmail)))
            {
                jobOP.CoordinatorEmail = reader.GetString(iCoordinatorEmail);
            }

            Int32 iOvertimeApproved;
            iOvertimeApproved = reader.GetOrdinal("OvertimeApproved");
            if (!(reader.IsDBNull(iOvertimeApproved)))
            {
                jobOP.OvertimeApproved = reader.GetBoolean(iOvertimeApproved);
            }

            Int32 iOvertimeApprovalBy;
            iOvertimeApprovalBy = reader.GetOrdinal("OvertimeApprovalBy");
            if (!(reader.IsDBNull(iOvertimeApprovalBy)))
            {
                jobOP.OvertimeApprovalBy = reader.GetString(iOvertimeApprovalBy);
            }

            Int32 iOvertimeCharged;
            iOvertimeCharged = reader.GetOrdinal("OvertimeCharged");
            if (!(reader.IsDBNull(iOvertimeCharged)))
            {
                jobOP.OvertimeCharged = reader.GetBoolean(iOvertimeCharged);
            }

            Int32 iFlags;
            iFlags = reader.GetOrdinal("Flags");
            if (!(reader.IsDBNull(iFlags)))
            {
                jobOP.Flags = reader.GetInt32(iFlags);
            }

            Int32 iCreatedOn;
            iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(iCreatedOn)))
            {
                jobOP.CreatedOn = reader.GetDateTime(iCreatedOn);
            }

            Int32 iCreatedBy;
            iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(iCreatedBy)))
            {
                jobOP.CreatedBy = reader.GetString(iCreatedBy);
            }

            Int32 iLastUpdatedOn;
            iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!(reader.IsDBNull(iLastUpdatedOn)))
            {
                jobOP.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }

            Int32 iLastUpdatedBy;
            iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!(reader.IsDBNull(iLastUpdatedBy)))
            {
                jobOP.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }

            Int32 iJobName;
            iJobName = reader.GetOrdinal("JobName");
            if (!(reader.IsDBNull(iJobName)))
            {
                jobOP.JobName = reader.GetString(iJobName);
            }

            Int32 iJobTypeID;
            iJobTypeID = reader.GetOrdinal("JobTypeID");
            if (!(reader.IsDBNull(iJobTypeID)))
            {
                // The type, status, product, grade, work type and location IDs are all read as
                // 32-bit integers, unlike JobID, which is 64-bit.
                jobOP.JobTypeID = reader.GetInt32(iJobTypeID);
            }

            Int32 iTargetDate;
            iTargetDate = reader.GetOrdinal("TargetDate");
            if (!(reader.IsDBNull(iTargetDate)))
            {
                // TargetDate and ExpectedDate are both read with GetDateTime; a NULL in either
                // leaves that property at its default.
                jobOP.TargetDate = reader.GetDateTime(iTargetDate);
            }

            Int32 iExpectedDate;
            iExpectedDate = reader.GetOrdinal("ExpectedDate");
            if (!(reader.IsDBNull(iExpectedDate)))
            {
                jobOP.ExpectedDate = reader.GetDateTime(iExpectedDate);
            }

            Int32 iStatusID;
            iStatusID = reader.GetOrdinal("StatusID");
            if (!(reader.IsDBNull(iStatusID)))
            {
                jobOP.StatusID = reader.GetInt32(iStatusID);
            }

            Int32 iProductID;
            iProductID = reader.GetOrdinal("ProductID");
            if (!(reader.IsDBNull(iProductID)))
            {
                jobOP.ProductID = reader.GetInt32(iProductID);
            }

            Int32 iGradeID;
            iGradeID = reader.GetOrdinal("GradeID");
            if (!(reader.IsDBNull(iGradeID)))
            {
                jobOP.GradeID = reader.GetInt32(iGradeID);
            }

            Int32 iSourceSystemJobName;
            iSourceSystemJobName = reader.GetOrdinal("SourceSystemJobName");
            if (!(reader.IsDBNull(iSourceSystemJobName)))
            {
                // SourceSystemJobName and JobDescription are copied as strings exactly as stored.
                jobOP.SourceSystemJobName = reader.GetString(iSourceSystemJobName);
            }

            Int32 iJobDescription;
            iJobDescription = reader.GetOrdinal("JobDescription");
            if (!(reader.IsDBNull(iJobDescription)))
            {
                jobOP.JobDescription = reader.GetString(iJobDescription);
            }

            Int32 iExtraBlankAt;
            iExtraBlankAt = reader.GetOrdinal("ExtraBlankAt");
            if (!(reader.IsDBNull(iExtraBlankAt)))
            {
                // ExtraBlankAt is copied as a 32-bit integer with no interpretation here.
                jobOP.ExtraBlankAt = reader.GetInt32(iExtraBlankAt);
            }

            Int32 iWorkTypeID;
            iWorkTypeID = reader.GetOrdinal("WorkTypeID");
            if (!(reader.IsDBNull(iWorkTypeID)))
            {
                jobOP.WorkTypeID = reader.GetInt32(iWorkTypeID);
            }

            Int32 iLocationID;
            iLocationID = reader.GetOrdinal("LocationID");
            if (!(reader.IsDBNull(iLocationID)))
            {
                jobOP.LocationID = reader.GetInt32(iLocationID);
            }

            Int32 iJobTemplate;
            iJobTemplate = reader.GetOrdinal("JobTemplate");
            if (!(reader.IsDBNull(iJobTemplate)))
            {
                // JobTemplate is the last column read. A column added to the search result is
                // ignored until a matching read is added here, since columns are read only by
                // name.
                jobOP.JobTemplate = reader.GetString(iJobTemplate);
            }

            return jobOP;
        }
    }

    #endregion
}
