/*
 * Turns the row returned by the label by-id query into a WorkflowNodeLabel, using the same eleven
 * column-to-property mapping as the all-labels row factory. Each column is found by name with
 * GetOrdinal, then read with the getter for its type. A column holding database NULL is skipped,
 * so its property keeps the value the new object starts with. The caller must already have moved
 * the reader onto the row.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetWorkflowNodeLabelByWorkflowNodeLabelIDFactory : IDomainObjectFactory<WorkflowNodeLabel>
    {
        #region GetWorkflowNodeLabelByWorkflowNodeLabelIDFactory()
        public GetWorkflowNodeLabelByWorkflowNodeLabelIDFactory()
        {
        }
        #endregion

        #region Construct(IDataReader reader)
        public WorkflowNodeLabel Construct(IDataReader reader)
        {
            // A new entity is built on every call and the factory holds no state, so one instance
            // can serve any number of rows.
            WorkflowNodeLabel workflowNodeLabel = new WorkflowNodeLabel();
            {
                // Lookup by name makes the result independent of column order. However, every one
                // of these names must be present, or GetOrdinal throws.
                Int32 sWorkflowNodeLabelID = reader.GetOrdinal("WorkflowNodeLabelID");
                if (!reader.IsDBNull(sWorkflowNodeLabelID))
                    workflowNodeLabel.WorkflowNodeLabelID = reader.GetInt32(sWorkflowNodeLabelID);

                Int32 sWorkflowNodeID = reader.GetOrdinal("WorkflowNodeID");
                if (!reader.IsDBNull(sWorkflowNodeID))
                    workflowNodeLabel.WorkflowNodeID = reader.GetInt32(sWorkflowNodeID);

                Int32 sLabelTypeID = reader.GetOrdinal("LabelTypeID");
                if (!reader.IsDBNull(sLabelTypeID))
                    workflowNodeLabel.LabelTypeID = reader.GetInt32(sLabelTypeID);

                // Text columns use GetString and date columns use GetDateTime. These getters do no
                // conversion, so a column of another database type fails instead of being coerced.
                Int32 sLine1Text = reader.GetOrdinal("Line1Text");
                if (!reader.IsDBNull(sLine1Text))
                    workflowNodeLabel.Line1Text = reader.GetString(sLine1Text);

                Int32 sLine2Text = reader.GetOrdinal("Line2Text");
                if (!reader.IsDBNull(sLine2Text))
                    workflowNodeLabel.Line2Text = reader.GetString(sLine2Text);

                Int32 sFlags = reader.GetOrdinal("Flags");
                if (!reader.IsDBNull(sFlags))
                    workflowNodeLabel.Flags = reader.GetInt32(sFlags);

                Int32 sLocationID = reader.GetOrdinal("LocationID");
                if (!reader.IsDBNull(sLocationID))
                    workflowNodeLabel.LocationID = reader.GetInt32(sLocationID);

                Int32 sCreatedBy = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(sCreatedBy))
                    workflowNodeLabel.CreatedBy = reader.GetString(sCreatedBy);

                Int32 sCreatedOn = reader.GetOrdinal("CreatedOn");
                if (!reader.IsDBNull(sCreatedOn))
                    workflowNodeLabel.CreatedOn = reader.GetDateTime(sCreatedOn);

                Int32 sLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
                if (!reader.IsDBNull(sLastUpdatedBy))
                    workflowNodeLabel.LastUpdatedBy = reader.GetString(sLastUpdatedBy);

                Int32 sLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
                if (!reader.IsDBNull(sLastUpdatedOn))
                    workflowNodeLabel.LastUpdatedOn = reader.GetDateTime(sLastUpdatedOn);
            }
            return workflowNodeLabel;
        }
        #endregion

    }
}
