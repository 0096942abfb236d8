namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed. Suppression is OK here.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
    internal class GetListTypeSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetListTypeSearchIdentity"/> class.
        /// </summary>
        /// <param name="listTypeID">The list type ID.</param>
        /// <param name="locationID">The location ID.</param>
        /// <param name="listTypeName">Name of the list type.</param>
        /// <param name="divisionID">The division ID.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
        /// <param name="flags">The flags.</param>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public GetListTypeSearchIdentity(int? listTypeID, int? locationID, string listTypeName, short? divisionID, int? currentPage, int? pageSize, string sortBy, int? flags)
        {
            ListTypeID = listTypeID;
            LocationID = locationID;
            ListTypeName = listTypeName;
            DivisionID = divisionID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
            Flags = flags;
        }

        /// <summary>
        /// Gets or sets the list type ID.
        /// </summary>
        /// <value>The list type ID.</value>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public int? ListTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the location ID.
        /// </summary>
        /// <value>The location ID.</value>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public int? LocationID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Name of the list type.
        /// </summary>
        /// <value>The name of the list type.</value>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public string ListTypeName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the division ID.
        /// </summary>
        /// <value>The division ID.</value>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public short? DivisionID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>The current page.</value>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public int? CurrentPage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the size of the page.
        /// </summary>
        /// <value>The size of the page.</value>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public int? PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the sort by.
        /// </summary>
        /// <value>The sort by.</value>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public string SortBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the flags.
        /// </summary>
        /// <value>The flags.</value>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public int? Flags
        {
            get;
            set;
        }
    }
}
