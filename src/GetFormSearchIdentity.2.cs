/*
 * Carries the twelve form-search criteria that GetFormSearchSelectionFactory binds, one property
 * each, to parameters of the GetFormSearch stored procedure.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetFormSearchIdentity
    {
        /// <summary>
        /// Arguments are stored as given with no checks, so any of them, the nullable integers
        /// included, can be null when they are bound.
        /// </summary>
        public GetFormSearchIdentity(Int32? formID, String formName, String desc, Int32? formTypeID, Int32? formSubTypeID, Int32? version, Int32? statusID, String extractor, Int32? flags, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            FormID = formID;
            FormName = formName;
            Desc = desc;
            FormTypeID = formTypeID;
            FormSubTypeID = formSubTypeID;
            Version = version;
            StatusID = statusID;
            Extractor = extractor;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        #region Properties

        /// <summary>
        /// Property names must match what
        /// GetFormSearchSelectionFactory.MapDbParameterToBusinessEntityProperty returns, for
        /// example formTypeID to FormTypeID.
        /// </summary>
        public Int32? FormID { get; set; }
        public String FormName { get; set; }
        public String Desc { get; set; }
        public Int32? FormTypeID { get; set; }
        public Int32? FormSubTypeID { get; set; }
        public Int32? Version { get; set; }
        public Int32? StatusID { get; set; }
        public String Extractor { get; set; }
        public Int32? Flags { get; set; }
        public Int32? CurrentPage { get; set; }
        public Int32? PageSize { get; set; }
        public String SortBy { get; set; }
        #endregion
    }
}
