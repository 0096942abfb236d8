/*
 * Carries the criteria for a job storage search as settable nullable properties and a sort string.
 * GetJobStorageSearchSelectionFactory copies these one-to-one into parameters of the
 * GetJobStorageSearch procedure.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This identity class includes all parameters that are passed to
    /// the object selection factory.
    /// </summary>
    internal class GetJobStorageSearchIdentity
    {
        /// <summary>
        /// No checks or defaults are applied: a null argument stays null on the property. sampleID
        /// comes after flagsOperator in the argument list but is assigned last, so positional
        /// callers must follow this signature.
        /// </summary>
        public GetJobStorageSearchIdentity(long? jobID, int? clientStorageConfigurationID, int? flags, int? flagsOperator, long? sampleID, int? currentPage, int? pageSize, string sortBy)
        {
            this.JobID = jobID;
            this.ClientStorageConfigurationID = clientStorageConfigurationID;
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;

            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;            
            this.SampleID = sampleID;
        }

        #region Properties

        public long? JobID
        {
            get;
            set;
        }

        public int? ClientStorageConfigurationID
        {
            get;
            set;
        }

        public int? Flags
        {
            get;
            set;
        }

        public int? FlagsOperator
        {
            get;
            set;
        }

        /// <summary>
        /// CurrentPage and PageSize are only forwarded as parameters; nothing here computes a page.
        /// </summary>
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

        public long? SampleID
        {
            get;
            set;
        }

        #endregion
    }
}
