/*
 * Holds the criteria for a job storage regime search as a plain property bag, which
 * GetJobStorageRegimeSearchSelectionFactory copies into the parameters of the
 * GetJobStorageRegimeSearch stored procedure. Each criterion is either a nullable number or a
 * string. The class applies no checks or defaults, so whatever the caller sets is exactly what the
 * command receives.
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
    internal class GetJobStorageRegimeSearchIdentity
    {
        /// <summary>
        /// Assigns each argument to the property of the same name without validation. The argument
        /// order differs from the property order: comments comes fourth, after
        /// clientStorageConfigurationID, and sampleID follows flagsOperator. Positional callers
        /// must therefore follow this signature, not the property list.
        /// </summary>
        public GetJobStorageRegimeSearchIdentity(long? jobID, int? jobStorageRegimeID, int? clientStorageConfigurationID, string comments, int? flags, int? flagsOperator, long? sampleID, int? storageMaterialTypeID, int? currentPage, int? pageSize, string sortBy, string belongsTo, string recordID)
        {
            this.JobID = jobID;
            this.JobStorageRegimeID = jobStorageRegimeID;
            this.ClientStorageConfigurationID = clientStorageConfigurationID;
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            this.Comments = comments;

            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;            
            this.SampleID = sampleID;
            this.BelongsTo = belongsTo;
            this.RecordID = recordID;
            this.StorageMaterialTypeID = storageMaterialTypeID;
        }

        #region Properties

        public long? JobID
        {
            get;
            set;
        }

        public long? SampleID
        {
            get;
            set;
        }

        public int? JobStorageRegimeID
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

        public int? StorageMaterialTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// Paging is not applied in this class or in its selection factory. CurrentPage, PageSize
        /// and SortBy are only handed to the stored procedure as parameters.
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

        public string Comments
        {
            get;
            set;
        }

        public string SortBy
        {
            get;
            set;
        }

        public string BelongsTo
        {
            get;
            set;
        }

        public string RecordID
        {
            get;
            set;
        }

        #endregion
    }
}
