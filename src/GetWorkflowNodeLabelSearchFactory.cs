/*
 * Maps rows returned by the label search into WorkflowNodeLabel entities and defines the criteria
 * object that carries the search arguments. The repository's search method fills
 * GetWorkflowNodeLabelSearchIdentity and hands it to the selection factory, which turns its values
 * into stored-procedure parameters. Each row that comes back then passes through Construct, which
 * copies every non-null column onto a new entity. RCount is read alongside the label columns, so
 * the search procedure must return it on every row.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Stateless; Construct works only on the row the reader is currently positioned on.
    /// </summary>
    internal class GetWorkflowNodeLabelSearchFactory : IDomainObjectFactory<WorkflowNodeLabel>
    {
        public WorkflowNodeLabel Construct(IDataReader reader)
        {
            WorkflowNodeLabel workflowNodeLabel = new WorkflowNodeLabel();

            // RCount comes with each search row rather than being a label column of its own. It
            // must be present, because GetOrdinal throws on a missing column.
            int RCountOrdinal = reader.GetOrdinal("RCount");
            // Each DBNull check comes before its typed read, since typed getters cannot return
            // DBNull; a null column leaves the property at its default.
            if (!reader.IsDBNull(RCountOrdinal))
            {
                workflowNodeLabel.RCount = reader.GetInt32(RCountOrdinal);
            }

            int WorkflowNodeLabelIDOrdinal = reader.GetOrdinal("WorkflowNodeLabelID");
            if (!reader.IsDBNull(WorkflowNodeLabelIDOrdinal))
            {
                workflowNodeLabel.WorkflowNodeLabelID = reader.GetInt32(WorkflowNodeLabelIDOrdinal);
            }

            int WorkflowNodeIDOrdinal = reader.GetOrdinal("WorkflowNodeID");
            if (!reader.IsDBNull(WorkflowNodeIDOrdinal))
            {
                workflowNodeLabel.WorkflowNodeID = reader.GetInt32(WorkflowNodeIDOrdinal);
            }

            int LabelTypeIDOrdinal = reader.GetOrdinal("LabelTypeID");
            if (!reader.IsDBNull(LabelTypeIDOrdinal))
            {
                workflowNodeLabel.LabelTypeID = reader.GetInt32(LabelTypeIDOrdinal);
            }

            int Line1TextOrdinal = reader.GetOrdinal("Line1Text");
            if (!reader.IsDBNull(Line1TextOrdinal))
            {
                workflowNodeLabel.Line1Text = reader.GetString(Line1TextOrdinal);
            }

            int Line2TextOrdinal = reader.GetOrdinal("Line2Text");
            if (!reader.IsDBNull(Line2TextOrdinal))
            {
                workflowNodeLabel.Line2Text = reader.GetString(Line2TextOrdinal);
            }

            int FlagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsOrdinal))
            {
                workflowNodeLabel.Flags = reader.GetInt32(FlagsOrdinal);
            }

            int LocationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDOrdinal))
            {
                workflowNodeLabel.LocationID = reader.GetInt32(LocationIDOrdinal);
            }

            // Audit columns are copied exactly as the procedure returns them; nothing is defaulted
            // when they are null.
            int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByOrdinal))
            {
                workflowNodeLabel.CreatedBy = reader.GetString(CreatedByOrdinal);
            }

            int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnOrdinal))
            {
                workflowNodeLabel.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
            }

            int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByOrdinal))
            {
                workflowNodeLabel.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal);
            }

            int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnOrdinal))
            {
                workflowNodeLabel.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);
            }

            // The reader is neither advanced nor closed here; the caller controls iteration.
            return workflowNodeLabel;
        }
    }

    /// <summary>
    /// Plain holder for search arguments. Every member is nullable so an absent criterion can be
    /// forwarded unchanged, and the stored procedure decides what a null criterion means.
    /// </summary>
    internal class GetWorkflowNodeLabelSearchIdentity
    {
        /// <summary>
        /// Parameter order must match the repository's call. Values are stored as given with no
        /// checks, so null, zero or negative paging values reach the procedure untouched.
        /// </summary>
        public GetWorkflowNodeLabelSearchIdentity(int? workflowNodeLabelID, int? workflowNodeID, int? labelTypeID, string line1Text, string line2Text, int? flags, int? flagsOperator, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            this.WorkflowNodeLabelID = workflowNodeLabelID;
            this.WorkflowNodeID = workflowNodeID;
            this.LabelTypeID = labelTypeID;
            this.Line1Text = line1Text;
            this.Line2Text = line2Text;
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            this.LocationID = locationID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? WorkflowNodeLabelID { get; set; }

        public int? WorkflowNodeID { get; set; }

        public int? LabelTypeID { get; set; }

        public string Line1Text { get; set; }

        public string Line2Text { get; set; }

        public int? Flags { get; set; }

        /// <summary>
        /// FlagsOperator travels with Flags; how the two are combined is decided by the stored
        /// procedure, not here.
        /// </summary>
        public int? FlagsOperator { get; set; }

        public int? LocationID { get; set; }

        /// <summary>
        /// CurrentPage and PageSize are paging inputs forwarded exactly as supplied.
        /// </summary>
        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        /// <summary>
        /// SortBy is passed as a plain string, so its accepted values are defined by the procedure.
        /// </summary>
        public string SortBy { get; set; }
    }
}
