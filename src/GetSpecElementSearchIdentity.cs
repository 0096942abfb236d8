/*
 * Carries the search criteria for the spec element search as one object. It holds eight filter
 * values plus current page, page size and a sort string, all nullable or reference types so any of
 * them can be left unset. Its properties are read by the search selection factory and copied into
 * stored procedure parameters.
 */
using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetSpecElementSearchIdentity
    {
        #region Constructors

        /// <summary>
        /// The arguments are positional and several share a type: schemeID, elementID,
        /// displayOrder, currentPage and pageSize are all int?. Swapping two of them still compiles
        /// and silently searches on the wrong field.
        /// </summary>
        public GetSpecElementSearchIdentity(Nullable<int> specElementID, Nullable<long> specID, string specElementName, string digestCode, string elementSymbol, Nullable<int> schemeID, Nullable<int> elementID, Nullable<int> displayOrder, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            // Each argument is assigned unchanged. Nothing is validated, and null stays null.
            SpecElementID = specElementID;
            SpecID = specID;
            SpecElementName = specElementName;
            DigestCode = digestCode;
            ElementSymbol = elementSymbol;
            SchemeID = schemeID;
            ElementID = elementID;
            DisplayOrder = displayOrder;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        #endregion

        #region Public Members

        public Nullable<int> SpecElementID
        {
            get;
            set;
        }

        public Nullable<long> SpecID
        {
            get;
            set;
        }

        public string SpecElementName
        {
            get;
            set;
        }

        public string DigestCode
        {
            get;
            set;
        }

        public string ElementSymbol
        {
            get;
            set;
        }

        public Nullable<int> SchemeID
        {
            get;
            set;
        }

        public Nullable<int> ElementID
        {
            get;
            set;
        }

        public Nullable<int> DisplayOrder
        {
            get;
            set;
        }


        /// <summary>
        /// Page number and page size are kept as given. Nothing here checks that they are positive
        /// or that both are set together.
        /// </summary>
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


        /// <summary>
        /// SortBy is held as free text and passed on unchanged to the procedure.
        /// </summary>
        public string SortBy
        {
            get;
            set;
        }
        #endregion
    }
}
