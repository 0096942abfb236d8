namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    

    /// <summary>
    /// <para>Represents the identity of a single MasterConfigMapping based on its properties.</para>
    /// </summary>
    internal class GetMasterConfigMappingSearchIdentity
    {
        #region Constructors

        /// <summary>
        /// <para>Initialises a new instance of the <see cref="GetMasterConfigMappingSearchIdentity"/>class.</para>
        /// </summary>
        public GetMasterConfigMappingSearchIdentity(string source, string sourceID, string target, string targetID, Nullable<Boolean> active, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            // Every value is stored as given; no range checks are made on the page values or sort
            // text.
            this.Source = source;
            this.SourceID = sourceID;
            this.Target = target;
            this.TargetID = targetID;
            this.Active = active;
            // CurrentPage and PageSize are nullable and are passed to the procedure unchanged, so
            // any defaulting is left to the procedure.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            // SortBy is free text passed on as a parameter value, not joined into the command
            // text.
            this.SortBy = sortBy;
        }

        #endregion

        #region Properties

        /// <summary>
        /// <para>Gets or sets the source.</para>
        /// </summary>
        /// <value><para>The source.</para></value>
        public string Source
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Gets or sets the sourceID.</para>
        /// </summary>
        /// <value><para>The sourceID.</para></value>
        public string SourceID
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Gets or sets the target.</para>
        /// </summary>
        /// <value><para>The target.</para></value>
        public string Target
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Gets or sets the targetID.</para>
        /// </summary>
        /// <value><para>The targetID.</para></value>
        public string TargetID
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Gets or sets the active.</para>
        /// </summary>
        /// <value><para>The active.</para></value>
        public Nullable<Boolean> Active
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Gets or sets the currentPage.</para>
        /// </summary>
        /// <value><para>The currentPage.</para></value>
        public Nullable<Int32> CurrentPage
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Gets or sets the pageSize.</para>
        /// </summary>
        /// <value><para>The pageSize.</para></value>
        public Nullable<Int32> PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Gets or sets the sortBy.</para>
        /// </summary>
        /// <value><para>The sortBy.</para></value>
        public String SortBy
        {
            get;
            set;
        }
        #endregion
    }
}
