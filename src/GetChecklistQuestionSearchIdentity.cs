/*
 * Carries the seven filter, paging and sort values for one checklist question search to the search
 * selection factory, which reads each property once to fill the matching stored procedure
 * parameter. It holds no logic: values are stored exactly as given, nulls included.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the uniqueness of a <see name="ChecklistQuestion"/>.
    /// </summary>
    internal class GetChecklistQuestionSearchIdentity
    {
        #region Constructors

        /// <summary>
        /// The arguments come in the same order in which the search command adds its parameters,
        /// from question through sortBy.
        /// </summary>
        public GetChecklistQuestionSearchIdentity( 
            string question,
            bool? active,
            int? flags,
            short? divisionID,
            int? currentPage,
            int? pageSize,
            string sortBy
        ) 
        {
            Question = question;
            Active = active;
            Flags = flags;
            DivisionID = divisionID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        #endregion

        #region Properties

        public string Question
        {
            get;
            set;
        }

        public bool? Active
        {
            get;
            set;
        }

        public int? Flags
        {
            get;
            set;
        }

        public short? DivisionID
        {
            get;
            set;
        }

        public int? CurrentPage
        {
            get;
            set;
        }

        public int? PageSize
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
