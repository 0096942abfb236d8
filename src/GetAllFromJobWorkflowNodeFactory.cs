/*
 * Turns the current row of a data reader into a JobWorkflowNode by copying one column at a time
 * into the matching property, then returns the filled object. Construct never calls Read, so the
 * caller must position the reader on a row first and call Construct once per row. Two read styles
 * are mixed. A few columns are read only when they are not DBNull, and otherwise keep whatever the
 * new object starts with. The rest are set to null for DBNull and to the typed value otherwise. No
 * state is kept between calls, so one instance can serve any number of rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements the generic row-to-object contract for JobWorkflowNode; it has no fields, so it
    /// holds nothing between rows.
    /// </summary>
    internal class GetAllFromJobWorkflowNodeFactory : IDomainObjectFactory<JobWorkflowNode>
    {

        #region IDomainObjectFactory<JobWorkflowNode> Members

        /// <summary>
        /// Columns are read by name rather than by position, so column order in the result set does
        /// not matter. Each typed getter expects the column's stored type, so changing a column's
        /// type in the result set makes that read throw.
        /// </summary>
        public JobWorkflowNode Construct(IDataReader reader)
        {
            // A fresh object is built on each call; properties whose columns are DBNull under the
            // guarded reads below keep the defaults this constructor gives them.
            JobWorkflowNode jobWorkflowNodeTemplate = new JobWorkflowNode();

            #region JobWorkflowNodeID
            // Guarded read: the ordinal is looked up once and reused for both the DBNull test and
            // the typed read; on DBNull the assignment is skipped rather than set to null.
            int jobWorkflowNodeIDOrdinal = reader.GetOrdinal("JobWorkflowNodeID");
            if (!reader.IsDBNull(jobWorkflowNodeIDOrdinal))
            {
                jobWorkflowNodeTemplate.JobWorkflowNodeID = reader.GetInt32(jobWorkflowNodeIDOrdinal);
            }
            #endregion

            #region JobID
            int jobIDOrdinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDOrdinal))
            {
                // JobID is the only column read with GetInt64, so its source column has to be a
                // 64-bit integer while the other ID columns are read as 32-bit.
                jobWorkflowNodeTemplate.JobID = reader.GetInt64(jobIDOrdinal);
            }
            #endregion

            #region WorkflowNodeID
            int workflowNodeIDOrdinal = reader.GetOrdinal("WorkflowNodeID");
            if (!reader.IsDBNull(workflowNodeIDOrdinal))
            {
                jobWorkflowNodeTemplate.WorkflowNodeID = reader.GetInt32(workflowNodeIDOrdinal);
            }
            #endregion

            #region WorkflowNodeName
            // Nullable read: a DBNull value becomes null, otherwise the string is read through a
            // second ordinal lookup. The same conditional expression is repeated for each
            // remaining nullable column, with the getter switched to GetInt32 or GetDateTime as
            // the type requires.
            jobWorkflowNodeTemplate.WorkflowNodeName = (reader.GetOrdinal("WorkflowNodeName") == -1) ? null : (Convert.IsDBNull(reader["WorkflowNodeName"])) ? null : reader.GetString(reader.GetOrdinal("WorkflowNodeName"));
            #endregion

            #region ParentWorkflowNodeID
            // For integer columns the conditional's branches are null and int, so the property
            // must be a nullable int for the assignment to compile; DBNull stores null here
            // instead of 0.
            jobWorkflowNodeTemplate.ParentWorkflowNodeID = (reader.GetOrdinal("ParentWorkflowNodeID") == -1) ? null : (Convert.IsDBNull(reader["ParentWorkflowNodeID"])) ? null : reader.GetInt32(reader.GetOrdinal("ParentWorkflowNodeID"));
            #endregion

            #region WorkflowID
            jobWorkflowNodeTemplate.WorkflowID = (reader.GetOrdinal("WorkflowID") == -1) ? null : (Convert.IsDBNull(reader["WorkflowID"])) ? null : reader.GetInt32(reader.GetOrdinal("WorkflowID"));
            #endregion

            #region SampleType
            jobWorkflowNodeTemplate.SampleType = (reader.GetOrdinal("SampleType") == -1) ? null : (Convert.IsDBNull(reader["SampleType"])) ? null : reader.GetString(reader.GetOrdinal("SampleType"));
            #endregion

            #region FlowName
            jobWorkflowNodeTemplate.FlowName = (reader.GetOrdinal("FlowName") == -1) ? null : (Convert.IsDBNull(reader["FlowName"])) ? null : reader.GetString(reader.GetOrdinal("FlowName"));
            #endregion

            #region UpperFraction
            jobWorkflowNodeTemplate.UpperFraction = (reader.GetOrdinal("UpperFraction") == -1) ? null : (Convert.IsDBNull(reader["UpperFraction"])) ? null : reader.GetString(reader.GetOrdinal("UpperFraction"));
            #endregion

            #region LowerFraction
            jobWorkflowNodeTemplate.LowerFraction = (reader.GetOrdinal("LowerFraction") == -1) ? null : (Convert.IsDBNull(reader["LowerFraction"])) ? null : reader.GetString(reader.GetOrdinal("LowerFraction"));
            #endregion

            #region Instruction
            jobWorkflowNodeTemplate.Instruction = (reader.GetOrdinal("Instruction") == -1) ? null : (Convert.IsDBNull(reader["Instruction"])) ? null : reader.GetString(reader.GetOrdinal("Instruction"));
            #endregion

            #region Flags
            jobWorkflowNodeTemplate.Flags = (reader.GetOrdinal("Flags") == -1) ? null : (Convert.IsDBNull(reader["Flags"])) ? null : reader.GetInt32(reader.GetOrdinal("Flags"));
            #endregion

            #region LocationID
            // LocationID uses the guarded style like the first three IDs, so a DBNull location
            // leaves the constructor default in place rather than null.
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                jobWorkflowNodeTemplate.LocationID = reader.GetInt32(locationIDOrdinal);
            }
            #endregion

            #region NextWorkflowNodeID
            jobWorkflowNodeTemplate.NextWorkflowNodeID = (reader.GetOrdinal("NextWorkflowNodeID") == -1) ? null : (Convert.IsDBNull(reader["NextWorkflowNodeID"])) ? null : reader.GetInt32(reader.GetOrdinal("NextWorkflowNodeID"));
            #endregion

            #region Stage
            jobWorkflowNodeTemplate.Stage = (reader.GetOrdinal("Stage") == -1) ? null : (Convert.IsDBNull(reader["Stage"])) ? null : reader.GetInt32(reader.GetOrdinal("Stage"));
            #endregion

            #region Sequence
            jobWorkflowNodeTemplate.Sequence = (reader.GetOrdinal("Sequence") == -1) ? null : (Convert.IsDBNull(reader["Sequence"])) ? null : reader.GetInt32(reader.GetOrdinal("Sequence"));
            #endregion

            #region CreatedBy
            jobWorkflowNodeTemplate.CreatedBy = (reader.GetOrdinal("CreatedBy") == -1) ? null : (Convert.IsDBNull(reader["CreatedBy"])) ? null : reader.GetString(reader.GetOrdinal("CreatedBy"));
            #endregion

            #region CreatedOn
            jobWorkflowNodeTemplate.CreatedOn = (reader.GetOrdinal("CreatedOn") == -1) ? null : (Convert.IsDBNull(reader["CreatedOn"])) ? null : reader.GetDateTime(reader.GetOrdinal("CreatedOn"));
            #endregion

            #region LastUpdatedBy
            jobWorkflowNodeTemplate.LastUpdatedBy = (reader.GetOrdinal("LastUpdatedBy") == -1) ? null : (Convert.IsDBNull(reader["LastUpdatedBy"])) ? null : reader.GetString(reader.GetOrdinal("LastUpdatedBy"));
            #endregion

            #region LastUpdatedOn
            jobWorkflowNodeTemplate.LastUpdatedOn = (reader.GetOrdinal("LastUpdatedOn") == -1) ? null : (Convert.IsDBNull(reader["LastUpdatedOn"])) ? null : reader.GetDateTime(reader.GetOrdinal("LastUpdatedOn"));
            #endregion

            #region NodeTypeID
            jobWorkflowNodeTemplate.NodeTypeID = (reader.GetOrdinal("NodeTypeID") == -1) ? null : (Convert.IsDBNull(reader["NodeTypeID"])) ? null : reader.GetInt32(reader.GetOrdinal("NodeTypeID"));
            #endregion

            #region CompositeID
            jobWorkflowNodeTemplate.CompositeID = (reader.GetOrdinal("CompositeID") == -1) ? null : (Convert.IsDBNull(reader["CompositeID"])) ? null : reader.GetInt32(reader.GetOrdinal("CompositeID"));
            #endregion

            #region JobWorkflowStageID
            jobWorkflowNodeTemplate.JobWorkflowStageID = (reader.GetOrdinal("JobWorkflowStageID") == -1) ? null : (Convert.IsDBNull(reader["JobWorkflowStageID"])) ? null : reader.GetInt32(reader.GetOrdinal("JobWorkflowStageID"));
            #endregion

			#region SizeFraction
			// SizeFraction is the last column read; a new column needs a matching property and one
			// of the two read patterns placed before the return.
			jobWorkflowNodeTemplate.SizeFraction = (reader.GetOrdinal("SizeFraction") == -1) ? null : (Convert.IsDBNull(reader["SizeFraction"])) ? null : reader.GetString(reader.GetOrdinal("SizeFraction"));
            #endregion

            return jobWorkflowNodeTemplate;
        }

        #endregion
    }
}
