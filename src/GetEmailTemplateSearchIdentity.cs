namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;

    /// <summary>
    /// A class that has all the properties relative to a EmailTemplate search identity.
    /// </summary>
    internal class GetEmailTemplateSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetEmailTemplateSearchIdentity"/> class.
        /// </summary>
        /// <param name="emailTemplateID">The ID of the EmailTemplate object we are looking for.</param>
        /// <param name="templateName">The name of the EmailTemplate object we are looking for.</param>
        /// <param name="templateDescription">The description of the EmailTemplate object we are looking for.</param>
        /// <param name="divisionID">The divisionID of the EmailTemplate we are looking for.</param>
        /// <param name="locationID">The locationID of the EmailTemplate object we are looking for.</param>
        /// <param name="clientID">The clientID of the EmailTemplate object we are looking for.</param>
        /// <param name="productID">The productID of the EmailTemplate object we are looking for.</param>
        /// <param name="gradeID">The gradeID of the EmailTemplate object we are looking for.</param>
        /// <param name="layoutID">The layoutID of the EmailTemplate object we are looking for.</param>
        /// <param name="subject">The Subject of the EmailTemplate object we are looking for.</param>
        /// <param name="active">The Active of the EmailTemplate object we are looking for.</param>
        /// <param name="flags">The Flags of the EmailTemplate object we are looking for.</param>
        /// <param name="currentPage">The current page the user has selected.</param>
        /// <param name="pageSize">The amount of rows returned from the database.</param>
        /// <param name="sortBy">How the data will be sorted when returned.</param>
        public GetEmailTemplateSearchIdentity(
            Nullable<int> emailTemplateID,
            String templateName,
            String templateDescription,
            Nullable<short> divisionID,
            Nullable<int> locationID,
            Nullable<int> clientID,
            Nullable<int> productID,
            Nullable<int> gradeID,
            Nullable<int> layoutID,
            String subject,
            Nullable<bool> active,
            Nullable<int> flags,
            Nullable<int> currentPage,
            Nullable<int> pageSize,
            String sortBy)
        {
            // Values are stored as given; nulls are not replaced with defaults here, so the
            // procedure decides what an absent criterion means.
            this.EmailTemplateID = emailTemplateID;
            this.TemplateName = templateName;
            this.TemplateDescription = templateDescription;
            this.DivisionID = divisionID;
            this.LocationID = locationID;
            this.ClientID = clientID;
            this.ProductID = productID;
            this.GradeID = gradeID;
            this.LayoutID = layoutID;
            this.Subject = subject;
            this.Active = active;
            this.Flags = flags;
            // CurrentPage, PageSize and SortBy control paging and ordering in the procedure, not
            // filtering.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        #region Properties
        /// <summary>
        /// Gets or sets the EmailTemplateID property.
        /// </summary>
        /// <value>The Identity ID.</value>
        public Nullable<int> EmailTemplateID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the TemplateName property.
        /// </summary>
        /// <value>The Template Name.</value>
        public string TemplateName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets TemplateDescription property.
        /// </summary>
        /// <value>The Template Description.</value>
        public string TemplateDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets DivisionID property.
        /// </summary>
        /// <value>The Division ID.</value>
        public Nullable<short> DivisionID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets LocationID property.
        /// </summary>
        /// <value>The Location ID.</value>
        public Nullable<int> LocationID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a ClientID property.
        /// </summary>
        /// <value>The ClientID.</value>
        public Nullable<int> ClientID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ProductID property.
        /// </summary>
        /// <value>The Product ID.</value>
        public Nullable<int> ProductID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets GradeID property.
        /// </summary>
        /// <value>The Grade ID.</value>
        public Nullable<int> GradeID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets LayoutID property.
        /// </summary>
        /// <value>The Layout ID.</value>
        public Nullable<int> LayoutID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Subject property.
        /// </summary>
        /// <value>The Subject.</value>
        public string Subject
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Active property.
        /// </summary>
        /// <value>The Active.</value>
        public Nullable<bool> Active
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Flags property.
        /// </summary>
        /// <value>The Flags ID.</value>
        public Nullable<int> Flags
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets CurrentPage property.
        /// </summary>
        /// <value>The current page.</value>
        public Nullable<int> CurrentPage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets PageSize property.
        /// </summary>
        /// <value>The page size.</value>
        public Nullable<int> PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets SortBy property.
        /// </summary>
        /// <value>The sort by.</value>
        public string SortBy
        {
            get;
            set;
        }
        #endregion
    }
}
