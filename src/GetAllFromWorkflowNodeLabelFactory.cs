/*
 * Turns the current row of a data reader into a new WorkflowNodeLabel for the all-labels query.
 * Construct looks up eleven columns by name and copies each into the property of the same name
 * with a typed getter. It skips any column holding database NULL, so that property keeps the value
 * the new object starts with. The reader is not advanced here, so the caller must already be
 * positioned on a row.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromWorkflowNodeLabelFactory : IDomainObjectFactory<WorkflowNodeLabel>
    {
        #region GetAllFromWorkflowNodeLabelFactory()
        public GetAllFromWorkflowNodeLabelFactory()
        {
        }
        #endregion

        #region Construct(IDataReader reader)
        /// <summary>
        /// Every listed column must exist in the result set. GetOrdinal runs before the NULL check,
        /// so a missing column raises an exception instead of being skipped.
        /// </summary>
        public WorkflowNodeLabel Construct(IDataReader reader)
        {
            WorkflowNodeLabel workflowNodeLabel = new WorkflowNodeLabel();
            {
                Int32 sWorkflowNodeLabelID = reader.GetOrdinal("WorkflowNodeLabelID");
                if (!reader.IsDBNull(sWorkflowNodeLabelID))
                    workflowNodeLabel.WorkflowNodeLabelID = reader.GetInt32(sWorkflowNodeLabelID);

                Int32 sWorkflowNodeID = reader.GetOrdinal("WorkflowNodeID");
                if (!reader.IsDBNull(sWorkflowNodeID))
                    workflowNodeLabel.WorkflowNodeID = reader.GetInt32(sWorkflowNodeID);

                Int32 sLabelTypeID = reader.GetOrdinal("LabelTypeID");
                if (!reader.IsDBNull(sLabelTypeID))
                    workflowNodeLabel.LabelTypeID = reader.GetInt32(sLabelTypeID);

                // GetInt32, GetString and GetDateTime do no type conversion, so each column must
                // already have the matching database type. For example, Flags must be an integer
                // column and CreatedOn a date-time column.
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
            // A fresh object is returned for each row; nothing is kept between calls.
            return workflowNodeLabel;
        }
        #endregion


    }
}
