/*
 * Carries the thirteen search arguments of JobClientRepository.GetJobClientSearch as one object,
 * so the generic Find can hand them to GetJobClientSearchSelectionFactory as a single identity
 * value. The properties are plain auto-properties with public setters, and the selection factory
 * reads every one of them into a stored-procedure parameter.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobClientSearchIdentity
    {
        /// <summary>
        /// Arguments are copied into the properties in the order they arrive. Callers pass them by
        /// position, so swapping two String arguments such as createdBy and clientRefNo still
        /// compiles but sends the wrong filters.
        /// </summary>
        public GetJobClientSearchIdentity(
            Nullable<Int64> jobID
            , Nullable<Int32> clientID
            , String reportedClientName
            , Nullable<Int32> flags
            , Nullable<DateTime> createdOn
            , String createdBy
            , String clientRefNo
            , String reportedTitle
            , String belongsTo
            , String recordID
            , Nullable<Int32> currentPage
            , Nullable<Int32> pageSize
            , String sortBy
            )
        {
            JobID = jobID;
            ClientID = clientID;
            ReportedClientName = reportedClientName;
            Flags = flags;
            CreatedOn = createdOn;
            CreatedBy = createdBy;
            ClientRefNo = clientRefNo;
            ReportedTitle = reportedTitle;
            BelongsTo = belongsTo;
            RecordID = recordID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public Nullable<Int64> JobID
        {
            get; set;
        }

        public Nullable<Int32> ClientID
        {
            get; set;
        }

        public String ReportedClientName
        {
            get; set;
        }

        public Nullable<Int32> Flags
        {
            get; set;
        }

        public Nullable<DateTime> CreatedOn
        {
            get; set;
        }

        public String CreatedBy
        {
            get; set;
        }

        public String ClientRefNo
        {
            get; set;
        }

        public String ReportedTitle
        {
            get; set;
        }

        public String BelongsTo
        {
            get; set;
        }

        public String RecordID
        {
            get; set;
        }

        /// <summary>
        /// CurrentPage, PageSize and SortBy go to the procedure as currentPage, pageSize and
        /// sortBy, alongside the filter values.
        /// </summary>
        public Nullable<Int32> CurrentPage
        {
            get; set;
        }

        public Nullable<Int32> PageSize
        {
            get; set;
        }

        public String SortBy
        {
            get; set;
        }

    }
}
