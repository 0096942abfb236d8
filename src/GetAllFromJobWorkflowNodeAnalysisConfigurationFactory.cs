using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Maps one row of GetAllFromJobWorkflowNodeAnalysisConfiguration into a
    /// JobWorkflowNodeAnalysisConfiguration. Its column list and types match the by-ID and search
    /// factories, except that the search factory also reads RCount.
    /// </summary>
    internal class GetAllFromJobWorkflowNodeAnalysisConfigurationFactory : IDomainObjectFactory<JobWorkflowNodeAnalysisConfiguration>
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
            // A NULL column leaves the matching property at the value the new instance starts
            // with.
            var jobWorkflowNodeAnalysisConfiguration = new JobWorkflowNodeAnalysisConfiguration();

            // GetOrdinal throws if a column is missing, so the procedure must return every column
            // listed above.
            var jobWorkflowNodeAnalysisConfigurationIDFieldIndex = reader.GetOrdinal("JobWorkflowNodeAnalysisConfigurationID");

            if (!reader.IsDBNull(jobWorkflowNodeAnalysisConfigurationIDFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.JobWorkflowNodeAnalysisConfigurationID = reader.GetInt32(jobWorkflowNodeAnalysisConfigurationIDFieldIndex);

            var workflowNodeAnalysisConfigurationIDFieldIndex = reader.GetOrdinal("WorkflowNodeAnalysisConfigurationID");

            if (!reader.IsDBNull(workflowNodeAnalysisConfigurationIDFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.WorkflowNodeAnalysisConfigurationID = reader.GetInt32(workflowNodeAnalysisConfigurationIDFieldIndex);

            var jobWorkflowNodeAnalysisIDFieldIndex = reader.GetOrdinal("JobWorkflowNodeAnalysisID");

            if (!reader.IsDBNull(jobWorkflowNodeAnalysisIDFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.JobWorkflowNodeAnalysisID = reader.GetInt32(jobWorkflowNodeAnalysisIDFieldIndex);

            // JobID is read as a 64-bit integer here, as in the other factories. The other ID
            // columns are read as 32-bit.
            var jobIDFieldIndex = reader.GetOrdinal("JobID");

            if (!reader.IsDBNull(jobIDFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.JobID = reader.GetInt64(jobIDFieldIndex);

            var configurationNameFieldIndex = reader.GetOrdinal("ConfigurationName");

            if (!reader.IsDBNull(configurationNameFieldIndex))
                jobWorkflowNodeAnalysisConfiguration.ConfigurationName = reader.GetString(configurationNameFieldIndex);

            // Flags is copied as a raw Int32 with no interpretation.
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

            // A new instance is returned for every row, even one made entirely of NULLs.
            return jobWorkflowNodeAnalysisConfiguration;
        }
        #endregion
    }
}
