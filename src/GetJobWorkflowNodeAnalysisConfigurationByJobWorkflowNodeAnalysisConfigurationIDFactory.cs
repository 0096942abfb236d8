using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Maps one row returned by the lookup-by-ID procedure. Its mapping is identical to
    /// GetAllFromJobWorkflowNodeAnalysisConfigurationFactory, so changes to the columns must be
    /// made in both.
    /// </summary>
    internal sealed class GetJobWorkflowNodeAnalysisConfigurationByJobWorkflowNodeAnalysisConfigurationIDFactory : IDomainObjectFactory<JobWorkflowNodeAnalysisConfiguration>
    {
        #region IDomainObjectFactory<JobWorkflowNodeAnalysisConfiguration> Members
        /// <summary>
        /// This method creates a new instance of the <see cref="JobWorkflowNodeAnalysisConfiguration"/>.
        /// </summary>
        ///
        /// <param name="reader">
        /// <para>
        /// An <see cref="IDataReader"/> that represents the <see cref="JobWorkflowNodeAnalysisConfiguration"/>.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'JobWorkflowNodeAnalysisConfigurationID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'WorkflowNodeAnalysisConfigurationID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'JobWorkflowNodeAnalysisID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'JobID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'ConfigurationName'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'Flags'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'LocationID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'CreatedBy'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'CreatedOn'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'LastUpdatedBy'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'LastUpdatedOn'.
        /// </para>
        /// </param>
        ///
        /// <returns>A new instance of <see cref="JobWorkflowNodeAnalysisConfiguration"/>.</returns>
        public JobWorkflowNodeAnalysisConfiguration Construct(IDataReader reader)
        {
            // NULL columns leave their properties at the values the new instance starts with. A
            // row with a NULL ID still yields an object.
            var jobWorkflowNodeAnalysisConfiguration = new JobWorkflowNodeAnalysisConfiguration();

            // A column missing from the result set makes GetOrdinal throw before any property is
            // set.
            var jobWorkflowNodeAnalysisConfigurationIDFieldIndex = reader.GetOrdinal("JobWorkflowNodeAnalysisConfigurationID");

            if (!reader.IsDBNull(jobWorkflowNodeAnalysisConfigurationIDFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.JobWorkflowNodeAnalysisConfigurationID = reader.GetInt32(jobWorkflowNodeAnalysisConfigurationIDFieldIndex);

            var workflowNodeAnalysisConfigurationIDFieldIndex = reader.GetOrdinal("WorkflowNodeAnalysisConfigurationID");

            if (!reader.IsDBNull(workflowNodeAnalysisConfigurationIDFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.WorkflowNodeAnalysisConfigurationID = reader.GetInt32(workflowNodeAnalysisConfigurationIDFieldIndex);

            var jobWorkflowNodeAnalysisIDFieldIndex = reader.GetOrdinal("JobWorkflowNodeAnalysisID");

            if (!reader.IsDBNull(jobWorkflowNodeAnalysisIDFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.JobWorkflowNodeAnalysisID = reader.GetInt32(jobWorkflowNodeAnalysisIDFieldIndex);

            // JobID must come back as bigint, because GetInt64 throws on a 32-bit column.
            var jobIDFieldIndex = reader.GetOrdinal("JobID");

            if (!reader.IsDBNull(jobIDFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.JobID = reader.GetInt64(jobIDFieldIndex);

            var configurationNameFieldIndex = reader.GetOrdinal("ConfigurationName");

            if (!reader.IsDBNull(configurationNameFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.ConfigurationName = reader.GetString(configurationNameFieldIndex);

            // Flags is passed through as a raw Int32.
            var flagsFieldIndex = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(flagsFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.Flags = reader.GetInt32(flagsFieldIndex);

            var locationIDFieldIndex = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(locationIDFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.LocationID = reader.GetInt32(locationIDFieldIndex);

            var createdByFieldIndex = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.CreatedBy = reader.GetString(createdByFieldIndex);

            var createdOnFieldIndex = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.CreatedOn = reader.GetDateTime(createdOnFieldIndex);

            var lastUpdatedByFieldIndex = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastUpdatedByFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.LastUpdatedBy = reader.GetString(lastUpdatedByFieldIndex);

            var lastUpdatedOnFieldIndex = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnFieldIndex);

            // Returns a new object for the current row. The reader is not advanced here.
            return jobWorkflowNodeAnalysisConfiguration;
        }
        #endregion
    }
}
