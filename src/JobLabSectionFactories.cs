/*
 * Turns JOB_LAB_SECTION query results into JobLabSection or JobLabSectionAnalysis objects and
 * builds the stored-procedure commands that fetch them. Each selection factory takes a Database
 * and a key of its generic type, returns an unexecuted command for its named procedure with typed
 * input parameters, and also implements IDbToBusinessEntityNameMapper for that command's parameter
 * names. The reader factories read the reader's current row and copy each named column into a new
 * object, skipping NULLs. GetJobLabSectionByJobIDAndByLabSectionIDIdentity bundles two keys so
 * that a two-parameter query fits the one-key selection interface.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

#region GetAllFromJobLabSectionFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to create a JobLabSectionFromIDataReader.
    /// </summary>
    internal class GetAllFromJobLabSectionFactory : IDomainObjectFactory<JobLabSection>
    {
        /// <summary>
        /// Constructs a JobLabSection.
        /// </summary>
        public JobLabSection Construct(IDataReader reader)
        {
            // Every column below follows one rule: look up its ordinal by name, then copy the
            // value only when it is not NULL, so a NULL column leaves the property as the new
            // object set it. GetOrdinal throws IndexOutOfRangeException when a name is absent, so
            // the result set must include all twelve columns read here.
            JobLabSection jobLabSection = new JobLabSection();
            int ordinal;

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.CreatedOn = reader.GetDateTime(ordinal);
            }
            // JobID and JobLabSectionID are read with GetInt64, and the other IDs with GetInt32.
            // The typed getters do not convert between integer widths, so each column's stored
            // type must match its getter or the read throws InvalidCastException.
            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.JobID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobLabSectionID");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.JobLabSectionID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("LabSectionID");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.LabSectionID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("TargetDate");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.TargetDate = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("TotalScheme");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.TotalScheme = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SuiteLabSectionID");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.SuiteLabSectionID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Reason");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.Reason = reader.GetString(ordinal);
            }
            // Column order in the result set does not matter, because every lookup is by name.
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.Flags = reader.GetInt32(ordinal);
            }
            
            // Each call builds a fresh object, so one row yields one JobLabSection.
            return jobLabSection;
        }
    }
}
#endregion

#region GetAllFromJobLabSectionSelectionFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to create a select all command wrapper for the JOB_LAB_SECTION.
    /// </summary>
    internal sealed class GetAllFromJobLabSectionSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a SelectCommand wrapper.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db,NullableIdentity nullableIdentity)
        {
            // nullableIdentity is not read. The procedure gets no parameters, so the argument
            // exists only to satisfy ISelectionFactory<NullableIdentity>.
            return db.GetStoredProcCommand("GetAllFromJobLabSection");
        }

        /// <summary>
        /// Mapps the db parameters to their corresponding business entity names.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters there are no names to map, so every input, null included, reaches
            // default and throws ArgumentException naming it.
            switch (dbParameter)
            {
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
#endregion

#region GetJobLabSectionByJobIDAndByLabSectionID
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to create a JobLabSectionFromIDataReader.
    /// </summary>
    internal sealed class GetJobLabSectionByJobIDAndByLabSectionIDFactory : IDomainObjectFactory<JobLabSection>
    {
        /// <summary>
        /// Constructs a JobLabSection.
        /// </summary>
        public JobLabSection Construct(IDataReader reader)
        {
            // Uses the same twelve-column mapping as GetAllFromJobLabSectionFactory and
            // GetJobLabSectionByJobLabSectionIDFactory. A change to the JobLabSection columns has
            // to be made in all three factories, or one query will throw or leave a property
            // unset.
            JobLabSection jobLabSection = new JobLabSection();
            int ordinal;

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.JobID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobLabSectionID");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.JobLabSectionID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("LabSectionID");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.LabSectionID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("TargetDate");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.TargetDate = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("TotalScheme");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.TotalScheme = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SuiteLabSectionID");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.SuiteLabSectionID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Reason");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.Reason = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.Flags = reader.GetInt32(ordinal);
            }
            
            // A NULL Flags column leaves Flags at the value the new JobLabSection started with.
            return jobLabSection;
        }
    }
}
#endregion

#region GetJobLabSectionByJobIDAndByLabSectionIDIdentity
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This is a wrapper class to hold multiple parameters. This is used mainly to match factory method signature for the service methods.
    /// </summary>
    internal class GetJobLabSectionByJobIDAndByLabSectionIDIdentity
    {
        /// <summary>
        /// Both keys are held in settable fields. The constructor fills them, and the properties
        /// allow a caller to change them before the command is built.
        /// </summary>
        private long jobIDField;
        private int labSectionIDField;

        /// <summary>
        /// Performs no validation, so any long and int, zero or negative included, are accepted and
        /// passed on to the query.
        /// </summary>
        public GetJobLabSectionByJobIDAndByLabSectionIDIdentity(long jobIDField,int labSectionIDField)
        {
            this.jobIDField = jobIDField;
            this.labSectionIDField = labSectionIDField;
        }

        /// <summary>
        /// JobID is a long and LabSectionID an int, matching the Int64 and Int32 parameter types
        /// the selection factory sends for them.
        /// </summary>
        public long JobID
        {
            get
            {
                return jobIDField;
            }
            set
            {
                jobIDField = value;
            }
        }

        public int LabSectionID
        {
            get
            {
                return labSectionIDField;
            }
            set
            {
                labSectionIDField = value;
            }
        }
    }
}
#endregion

#region GetJobLabSectionByJobIDAndByLabSectionIDSelectionFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to create a select all command wrapper for the JOB_LAB_SECTION.
    /// </summary>
    internal sealed class GetJobLabSectionByJobIDAndByLabSectionIDSelectionFactory : ISelectionFactory<GetJobLabSectionByJobIDAndByLabSectionIDIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a SelectCommand wrapper.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db,GetJobLabSectionByJobIDAndByLabSectionIDIdentity getJobLabSectionByJobIDAndByLabSectionIDIdentity)
        {
            // Both keys are read from the identity while the command is built. The values are
            // boxed copies, so changing the identity afterwards does not alter this command.
            DbCommand dbCommand =
                db.GetStoredProcCommand("GetJobLabSectionByJobIDAndByLabSectionID");

            // Example: an identity built as (42, 7) produces jobID = 42 as Int64 and labSectionID
            // = 7 as Int32.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, getJobLabSectionByJobIDAndByLabSectionIDIdentity.JobID);
            db.AddInParameter(dbCommand, "labSectionID", DbType.Int32, getJobLabSectionByJobIDAndByLabSectionIDIdentity.LabSectionID);
            return dbCommand;
        }

        /// <summary>
        /// Mapps the db parameters to their corresponding business entity names.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Returns each known name unchanged in lower camel case, so 'jobID' stays 'jobID'.
            // This differs from JobElementUpdateFactory, which capitalizes the first letter. Any
            // other name, null included, throws ArgumentException.
            switch (dbParameter)
            {
                case "jobID":
                    return "jobID";
                case "labSectionID":
                    return "labSectionID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
#endregion

#region GetJobLabSectionByJobLabSectionIDFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to create a JobLabSectionFromIDataReader.
    /// </summary>
    internal sealed class GetJobLabSectionByJobLabSectionIDFactory : IDomainObjectFactory<JobLabSection>
    {
        /// <summary>
        /// Constructs a JobLabSection.
        /// </summary>
        public JobLabSection Construct(IDataReader reader)
        {
            // Identical to the other two JobLabSection factories, so the by-ID result set must
            // also carry all twelve columns with matching types.
            JobLabSection jobLabSection = new JobLabSection();
            int ordinal;

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.JobID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobLabSectionID");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.JobLabSectionID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("LabSectionID");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.LabSectionID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("TargetDate");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.TargetDate = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("TotalScheme");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.TotalScheme = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SuiteLabSectionID");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.SuiteLabSectionID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Reason");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.Reason = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSection.Flags = reader.GetInt32(ordinal);
            }
            
            return jobLabSection;
        }
    }
}
#endregion

#region GetJobLabSectionAnalysisByJobLabSectionIDFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to create a JobLabSectionAnalysisFromIDataReader.
    /// </summary>
    internal sealed class GetJobLabSectionAnalysisByJobLabSectionIDFactory : IDomainObjectFactory<JobLabSectionAnalysis>
    {
        /// <summary>
        /// Constructs a JobLabSectionAnalysis.
        /// </summary>
        public JobLabSectionAnalysis Construct(IDataReader reader)
        {
            // Reads seven columns: JobID, LabSectionID, three name texts, Reportable and
            // DateApproved. Each is copied only when not NULL, and a missing column makes
            // GetOrdinal throw.
            JobLabSectionAnalysis jobLabSectionAnalysis = new JobLabSectionAnalysis();
            int ordinal;

            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                // JobID is read as a 64-bit integer here, the same as in the JobLabSection
                // factories.
                jobLabSectionAnalysis.JobID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("LabSectionID");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSectionAnalysis.LabSectionID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LabSectionName");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSectionAnalysis.LabSectionName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("SchemeName");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSectionAnalysis.SchemeName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("StatusName");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSectionAnalysis.StatusName = reader.GetString(ordinal);
            }

            // Reportable is read as a 32-bit integer rather than a bool, so the column must be
            // stored as an int for GetInt32 to succeed.
            ordinal = reader.GetOrdinal("Reportable");
            if (!reader.IsDBNull(ordinal))
            {
                jobLabSectionAnalysis.Reportable = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("DateApproved");
            if (!reader.IsDBNull(ordinal))
            {
                // A NULL DateApproved leaves the property as the new object had it.
                jobLabSectionAnalysis.DateApproved = reader.GetDateTime(ordinal);
            }

            // One call maps one row and returns a new object each time.
            return jobLabSectionAnalysis;
        }
    }
}
#endregion
#region GetJobLabSectionByJobLabSectionIDSelectionFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to create a select all command wrapper for the JOB_LAB_SECTION.
    /// </summary>
    internal sealed class GetJobLabSectionByJobLabSectionIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a SelectCommand wrapper
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db,long jobLabSectionID)
        {
            DbCommand dbCommand =
                db.GetStoredProcCommand("GetJobLabSectionByJobLabSectionID");
            
            // A single Int64 key, matching the long type argument and the GetInt64 reads of
            // JobLabSectionID in the reader factories.
            db.AddInParameter(dbCommand, "jobLabSectionID", DbType.Int64, jobLabSectionID);
            return dbCommand;
        }

        /// <summary>
        /// Mapps the db parameters to their corresponding business entity names.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only 'jobLabSectionID' is known and is returned unchanged; any other name throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "jobLabSectionID":
                    return "jobLabSectionID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
#endregion

#region GetJobLabSectionByJobIDSelectionFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to create a select all command wrapper for the JOB_LAB_SECTION.
    /// </summary>
    internal sealed class GetJobLabSectionByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a SelectCommand wrapper.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db,long jobID)
        {
            DbCommand dbCommand =
                db.GetStoredProcCommand("GetJobLabSectionByJobID");

            // Keyed by jobID alone, sent as Int64 just as JobID is elsewhere in this file.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobID);
            return dbCommand;
        }

        /// <summary>
        /// Mapps the db parameters to their corresponding business entity names.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Uses the same unchanged-name mapping as the other selection factories here, and only
            // 'jobID' is recognized.
            switch (dbParameter)
            {
                case "jobID":
                    return "jobID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
#endregion
