/*
 * Carries the document search criteria from DocumentRepository.GetDocumentSearch to
 * GetDocumentSearchSelectionFactory. That factory passes each property as the stored-procedure
 * parameter with the same camel-case name.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class representing a composite identity
    /// </summary>
    internal class GetDocumentSearchIdentity
    {
        /// <summary>
        /// Arguments are stored as given, nulls included; nothing is validated or defaulted here.
        /// </summary>
        public GetDocumentSearchIdentity(
            Int32? documentID,
            Int32? locationID,
            string belongsTo,
            Int32? documentTypeID,
            Int32? currentPage,
            Int32? pageSize,
            string sortBy)
        {
            DocumentID = documentID;
            LocationID = locationID;
            BelongsTo = belongsTo;
            DocumentTypeID = documentTypeID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// Gets or sets the document ID.
        /// </summary>
        /// <value>
        /// The document ID.
        /// </value>
        public Int32? DocumentID { get; set; }

        /// <summary>
        /// Every property except BelongsTo and SortBy is a nullable Int32, matching the
        /// DbType.Int32 parameter it is copied into.
        /// </summary>
        public Int32? LocationID { get; set; }

        public string BelongsTo { get; set; }

        public Int32? DocumentTypeID { get; set; }

        public Int32? CurrentPage { get; set; }

        public Int32? PageSize { get; set; }

        public string SortBy { get; set; }


    }
}
