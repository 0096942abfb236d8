using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The obligatory factory class to the factory pattern.
    /// </summary>
    internal class GetSQCRunConditionStagingSearchFactory : IDomainObjectFactory<SQCRunConditionStaging>
    {
        /// <summary>
        /// Constructs a new instanec of SQCRunConditionStaging.
        /// </summary>
        /// <param name="reader">A data containing SQCRunConditionStaging data.</param>
        /// <returns>A populated SQCRunConditionStaging.</returns>
        public SQCRunConditionStaging Construct(IDataReader reader)
        {
            SQCRunConditionStaging sQCRunConditionStaging = new SQCRunConditionStaging();
                        // Every column except SchemeID is looked up by name and read only when not
                        // DBNull, so a NULL leaves the property at its default; GetOrdinal throws
                        // IndexOutOfRangeException if the procedure stops returning a column.
                        int ordinalRCount = reader.GetOrdinal("RCount");
            // RCount is read only here, not in the XML factory, so the search procedure must
            // return it alongside the row columns.
            if (!reader.IsDBNull(ordinalRCount))
            {
                sQCRunConditionStaging.RCount = reader.GetInt32(ordinalRCount);
            }
            // A NULL key leaves SQCRunConditionStagingID at its default rather than failing, so
            // callers cannot tell a missing key from an unset one.
            int ordinalSQCRunConditionStagingID = reader.GetOrdinal("SQCRunConditionStagingID");
            if (!reader.IsDBNull(ordinalSQCRunConditionStagingID))
            {
                sQCRunConditionStaging.SQCRunConditionStagingID = reader.GetInt64(ordinalSQCRunConditionStagingID);
            }
            int ordinalTestID = reader.GetOrdinal("TestID");
            if (!reader.IsDBNull(ordinalTestID))
            {
                // The typed getters must match the SQL column types exactly; for example GetInt16
                // on an int column throws InvalidCastException rather than narrowing.
                sQCRunConditionStaging.TestID = reader.GetInt64(ordinalTestID);

            }
            int ordinalStatus = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(ordinalStatus))
            {
                sQCRunConditionStaging.Status = reader.GetString(ordinalStatus);
            }
            int ordinalDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinalDivisionID))
            {
                sQCRunConditionStaging.DivisionID = reader.GetInt16(ordinalDivisionID);

            }
            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
            {
                sQCRunConditionStaging.LocationID = reader.GetInt32(ordinalLocationID);

            }
            int ordinalDigestCode = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(ordinalDigestCode))
            {
                sQCRunConditionStaging.DigestCode = reader.GetString(ordinalDigestCode);
            }
            int ordinalInstrumentID = reader.GetOrdinal("InstrumentID");
            if (!reader.IsDBNull(ordinalInstrumentID))
            {
                sQCRunConditionStaging.InstrumentID = reader.GetInt32(ordinalInstrumentID);

            }
            int ordinalProcessedBy = reader.GetOrdinal("ProcessedBy");
            if (!reader.IsDBNull(ordinalProcessedBy))
            {
                sQCRunConditionStaging.ProcessedBy = reader.GetString(ordinalProcessedBy);
            }
            int ordinalProcessedOn = reader.GetOrdinal("ProcessedOn");
            if (!reader.IsDBNull(ordinalProcessedOn))
            {
                sQCRunConditionStaging.ProcessedOn = reader.GetDateTime(ordinalProcessedOn);

            }
            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                sQCRunConditionStaging.Flags = reader.GetInt32(ordinalFlags);

            }
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                sQCRunConditionStaging.CreatedOn = reader.GetDateTime(ordinalCreatedOn);

            }
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                sQCRunConditionStaging.CreatedBy = reader.GetString(ordinalCreatedBy);
            }
            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                sQCRunConditionStaging.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);

            }
            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                sQCRunConditionStaging.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }
            // SchemeID goes through the GetDataValue extension instead of the ordinal-and-IsDBNull
            // pattern, so its NULL handling is whatever that helper does.
            sQCRunConditionStaging.SchemeID = reader.GetDataValue<int>("SchemeID");
                         
            return sQCRunConditionStaging;
        }
    }

    /// <summary>
    ///  A data transport class that acts as an identity key for SQCRunConditionStaging find 
    /// parameter data.
    /// </summary>
    internal class GetSQCRunConditionStagingSearchIdentity
    {
        /// <summary>
        /// Constructs an instance of the GetSQCRunConditionStagingSearchIdentity class.
        /// </summary>
        public GetSQCRunConditionStagingSearchIdentity(long? sQCRunConditionStagingID, long? testID, string status, short? divisionID, int? locationID, string digestCode, int? instrumentID, string processedBy, DateTime? processedOn, int? flags, int? currentPage, int? pageSize, string sortBy)
        {

            // The identity only carries the values; filtering, paging and sorting are done by the
            // stored procedure, and a null argument is passed through as a null parameter.
            SQCRunConditionStagingID = sQCRunConditionStagingID;
            TestID = testID;
            Status = status;
            DivisionID = divisionID;
            LocationID = locationID;
            DigestCode = digestCode;
            InstrumentID = instrumentID;
            ProcessedBy = processedBy;
            ProcessedOn = processedOn;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// The search paramater for SQCRunConditionStagingID
        /// </summary>
        public long? SQCRunConditionStagingID { get; set; }
        /// <summary>
        /// The search paramater for TestID
        /// </summary>
        public long? TestID { get; set; }
        /// <summary>
        /// The search paramater for Status
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// The search paramater for DivisionID
        /// </summary>
        public short? DivisionID { get; set; }
        /// <summary>
        /// The search paramater for LocationID
        /// </summary>
        public int? LocationID { get; set; }
        /// <summary>
        /// The search paramater for DigestCode
        /// </summary>
        public string DigestCode { get; set; }
        /// <summary>
        /// The search paramater for InstrumentID
        /// </summary>
        public int? InstrumentID { get; set; }
        /// <summary>
        /// The search paramater for ProcessedBy
        /// </summary>
        public string ProcessedBy { get; set; }
        /// <summary>
        /// The search paramater for ProcessedOn
        /// </summary>
        public DateTime? ProcessedOn { get; set; }
        /// <summary>
        /// The search paramater for Flags
        /// </summary>
        public int? Flags { get; set; }
        /// <summary>
        /// The search paramater for CurrentPage
        /// </summary>
        public int? CurrentPage { get; set; }
        /// <summary>
        /// The search paramater for PageSize
        /// </summary>
        public int? PageSize { get; set; }
        /// <summary>
        /// The search paramater for SortBy
        /// </summary>
        public string SortBy { get; set; }
    }
}
