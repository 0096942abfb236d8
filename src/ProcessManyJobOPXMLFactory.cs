/*
 * Turns one row of the result set returned by the XML batch procedure into a JobOP. The
 * repository's ProcessManyJobOPXML hands this factory, along with the XML, to the inherited Find.
 * Each column is looked up by name, checked for DBNull, and read with a typed getter. A null
 * column therefore leaves its property at whatever new JobOP() gives it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyJobOPXMLFactory : IDomainObjectFactory<JobOP>
    {
        /// <summary>
        /// All thirteen named columns must exist in the result set even when their values are null,
        /// because GetOrdinal throws IndexOutOfRangeException for an unknown name. The typed
        /// getters also fix the column types: JobID must be a 64-bit integer, Flags a 32-bit
        /// integer, the two overtime columns booleans and the two date columns dates. Any other
        /// type makes the read throw InvalidCastException.
        /// </summary>
        public JobOP Construct(IDataReader reader)
        {
            var jobOP = new JobOP();
            int jobIDIndex = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDIndex))
            {
                jobOP.JobID = reader.GetInt64(jobIDIndex);
            }
            int operationTypeIndex = reader.GetOrdinal("OperationType");
            if (!reader.IsDBNull(operationTypeIndex))
            {
                jobOP.OperationType = reader.GetString(operationTypeIndex);
            }
            int jobCoordinatorIndex = reader.GetOrdinal("JobCoordinator");
            if (!reader.IsDBNull(jobCoordinatorIndex))
            {
                jobOP.JobCoordinator = reader.GetString(jobCoordinatorIndex);
            }
            int coordinatorEmailIndex = reader.GetOrdinal("CoordinatorEmail");
            if (!reader.IsDBNull(coordinatorEmailIndex))
            {
                jobOP.CoordinatorEmail = reader.GetString(coordinatorEmailIndex);
            }
            int overtimeApprovedIndex = reader.GetOrdinal("OvertimeApproved");
            if (!reader.IsDBNull(overtimeApprovedIndex))
            {
                jobOP.OvertimeApproved = reader.GetBoolean(overtimeApprovedIndex);
            }
            int overtimeApprovalByIndex = reader.GetOrdinal("OvertimeApprovalBy");
            if (!reader.IsDBNull(overtimeApprovalByIndex))
            {
                jobOP.OvertimeApprovalBy = reader.GetString(overtimeApprovalByIndex);
            }
            int overtimeChargedIndex = reader.GetOrdinal("OvertimeCharged");
            if (!reader.IsDBNull(overtimeChargedIndex))
            {
                jobOP.OvertimeCharged = reader.GetBoolean(overtimeChargedIndex);
            }
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
            {
                jobOP.Flags = reader.GetInt32(flagsIndex);
            }
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                jobOP.CreatedOn = reader.GetDateTime(createdOnIndex);
            }
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                jobOP.CreatedBy = reader.GetString(createdByIndex);
            }
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                jobOP.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                jobOP.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }
            // ActionRequired is read only here; the insert and update commands do not send it.
            // SampleTiming, AlterationCounter, IsRoutineJob and ExpectedDate2 are not read, so
            // they keep the values new JobOP() gives them.
            int actionRequiredIndex = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredIndex))
            {
                jobOP.ActionRequired = reader.GetString(actionRequiredIndex);
            }
            return jobOP;
        }
    }
}
