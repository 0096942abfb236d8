/*
 * Bundles the twelve search arguments of the repository's GetQCTemplateSearch into one object.
 * This lets them travel as the single identity value that
 * ISelectionFactory<GetQCTemplateSearchIdentity> takes. GetQCTemplateSearchSelectionFactory reads
 * its filter properties to build the stored procedure parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;

    internal class GetQCTemplateSearchIdentity
    {
        #region Constructors
        
        /// <summary>
        /// Copies each argument straight into its property with no checks, so nulls and empty
        /// strings are stored exactly as given.
        /// </summary>
        public GetQCTemplateSearchIdentity(Nullable<int> qCTemplateID, Nullable<int> locationID, 
            string qCTemplateName, string qCTemplateDescription, string digestCodes, 
            string analysisCodes, string blank1STDCode, Nullable<bool> active, 
            Nullable<int> flags, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            this.QCTemplateID = qCTemplateID;
            this.LocationID = locationID;
            this.QCTemplateName = qCTemplateName;
            this.QCTemplateDescription = qCTemplateDescription;
            this.DigestCodes = digestCodes;
            this.AnalysisCodes = analysisCodes;
            this.Blank1STDCode = blank1STDCode;
            this.Active = active;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        
        #endregion

        #region Public Properties
        
        /// <summary>
        /// The Nullable types let each numeric or boolean criterion be left unset, while the string
        /// criteria use null for the same purpose.
        /// </summary>
        public Nullable<int> QCTemplateID
        {
            get;
            set;
        }

        public Nullable<int> LocationID
        {
            get;
            set;
        }

        public string QCTemplateName
        {
            get;
            set;
        }

        public string QCTemplateDescription
        {
            get;
            set;
        }

        public string DigestCodes
        {
            get;
            set;
        }

        public string AnalysisCodes
        {
            get;
            set;
        }

        public string Blank1STDCode
        {
            get;
            set;
        }

        /// <summary>
        /// Active has three states: true, false or null.
        /// </summary>
        public Nullable<bool> Active
        {
            get;
            set;
        }

        public Nullable<int> Flags
        {
            get;
            set;
        }

        public Nullable<int> CurrentPage
        {
            get;
            set;
        }

        public Nullable<int> PageSize
        {
            get;
            set;
        }

        public string SortBy
        {
            get;
            set;
        }

        #endregion
    }
}
