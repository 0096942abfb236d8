/*
 * Turns the current row of an IDataReader into a WorkflowNodeAnalysisConfiguration. It reads the
 * same nine columns, by name, that the other row factories for this entity read. Each column is
 * copied only when it is not DBNull, so a null column leaves its property at the default. The
 * class is sealed, and it keeps no state between calls, so one instance can map any number of rows
 * in turn, as long as the caller moves the reader to each row first.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The WorkflowNodeAnalysisConfiguration factory class. This classs construct a new instance of WorkflowNodeAnalysisConfiguration object from a SQL Server database.
    /// </summary>
    internal sealed class GetWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisConfigurationIDFactory : IDomainObjectFactory<WorkflowNodeAnalysisConfiguration>
    {
        /// <summary>
        /// Constructs a new instance of <see cref="WorkflowNodeAnalysisConfiguration"/> class from an input IDataReader object.
        /// </summary>
        /// <param name="reader">The reader object that contains the input data for the WorkflowNodeAnalysisConfiguration object.</param>
        /// <returns> Constructed Domain Object.</returns>
        public WorkflowNodeAnalysisConfiguration Construct(IDataReader reader)
        {
            // A new instance on each call stops values from an earlier row from leaking into this
            // one.
            WorkflowNodeAnalysisConfiguration workflowNodeAnalysisConfiguration = new WorkflowNodeAnalysisConfiguration();
          
				// Looking up columns by name means the column order in the result set does not
				// matter. A missing column name still throws from GetOrdinal.
				int workflowNodeAnalysisConfigurationIDOrdinal = reader.GetOrdinal("WorkflowNodeAnalysisConfigurationID");
				// Without this test, GetInt32 would throw on a null key column instead of leaving
				// the ID unset.
				if(!reader.IsDBNull(workflowNodeAnalysisConfigurationIDOrdinal))
				{				
					    workflowNodeAnalysisConfiguration.WorkflowNodeAnalysisConfigurationID = reader.GetInt32(workflowNodeAnalysisConfigurationIDOrdinal);
				}

				int workflowNodeAnalysisIDOrdinal = reader.GetOrdinal("WorkflowNodeAnalysisID");
				if(!reader.IsDBNull(workflowNodeAnalysisIDOrdinal))
				{							
					    workflowNodeAnalysisConfiguration.WorkflowNodeAnalysisID = reader.GetInt32(workflowNodeAnalysisIDOrdinal);
				}

				int configurationNameOrdinal = reader.GetOrdinal("ConfigurationName");
				if(!reader.IsDBNull(configurationNameOrdinal))
				{			
					    workflowNodeAnalysisConfiguration.ConfigurationName = reader.GetString(configurationNameOrdinal);
				}

				// Flags is copied as a plain Int32, and no bit of it is read here.
				int flagsOrdinal = reader.GetOrdinal("Flags");
				if(!reader.IsDBNull(flagsOrdinal))
				{							
					    workflowNodeAnalysisConfiguration.Flags = reader.GetInt32(flagsOrdinal);
				}

				// LocationID follows the same rule: it is set only when the column is not DBNull.
				int locationIDOrdinal = reader.GetOrdinal("LocationID");
				if(!reader.IsDBNull(locationIDOrdinal))
				{							
					    workflowNodeAnalysisConfiguration.LocationID = reader.GetInt32(locationIDOrdinal);
				}

				int createdByOrdinal = reader.GetOrdinal("CreatedBy");
				if(!reader.IsDBNull(createdByOrdinal))
				{			
					    workflowNodeAnalysisConfiguration.CreatedBy = reader.GetString(createdByOrdinal);
				}

				// The audit columns are read as DateTime values and user strings, in the order
				// they appear here. Reordering these reads has no effect, because each read goes
				// by ordinal.
				int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
				if(!reader.IsDBNull(createdOnOrdinal))
				{							
					    workflowNodeAnalysisConfiguration.CreatedOn = reader.GetDateTime(createdOnOrdinal);
				}

				int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
				if(!reader.IsDBNull(lastUpdatedByOrdinal))
				{			
					    workflowNodeAnalysisConfiguration.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
				}

				int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
				if(!reader.IsDBNull(lastUpdatedOnOrdinal))
				{							
					    workflowNodeAnalysisConfiguration.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
				}
            // The caller takes ownership of the returned object, and this factory keeps no
            // reference to it.
            return workflowNodeAnalysisConfiguration;
        }
    }
}
